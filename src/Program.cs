/*
 * Starts the program with one window chosen by name: the first argument is looked up as a type of
 * this assembly in the Products namespace.
 */
using System;
using System.Windows.Forms;

namespace Products
{
    public static class Program
    {
        /// <summary>
        /// Runs the product window whose class name is args[0], e.g. frmTouchSwitch_1D1R.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateWindow(args.Length > 0 ? args[0] : ""));
        }

        public static BaseForm_General CreateWindow(string name)
        {
            Type type = typeof(Program).Assembly.GetType("Products." + name);
            // With no argument the name is empty, which matches no type and so also throws;
            // CreateInstance further needs a public parameterless constructor.
            if (type == null || !type.IsSubclassOf(typeof(BaseForm_General)))
                throw new ArgumentException("Unknown product window: \"" + name + "\"");
            return (BaseForm_General)Activator.CreateInstance(type);
        }
    }
}
