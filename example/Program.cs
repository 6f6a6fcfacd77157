/*
 * Prints the version and data folder and, given exactly one argument, saves it as the login name.
 * It then dumps every public settings field by reflection.
 */
using QQGroup.AppObject;
using System;
using System.Reflection;

namespace Example
{
    public class Program
    {
        /// <summary>
        /// Prints the shared settings; given a name, saves it as LoginUsername first.
        /// </summary>
        public static void Main(string[] args)
        {
            Console.WriteLine("SoftVersion = " + Constant.SoftVersion);
            Console.WriteLine("DataDir = " + Variable.DataDir);

            // Any other argument count, including none, skips the save.
            if (args.Length == 1)
            {
                Variable.GlobalSettings.LoginUsername = args[0];
                Console.WriteLine("Saved: " + Variable.GlobalSettings.SaveSetting(Variable.DataDir + "Setting.cfg"));
            }

            // GetFields returns public fields only, so settings held in properties would not be
            // printed.
            foreach (FieldInfo field in typeof(Variable.TGlobalSettings).GetFields())
            {
                Console.WriteLine(field.Name + " = " + field.GetValue(Variable.GlobalSettings));
            }
        }
    }
}
