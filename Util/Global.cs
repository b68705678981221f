namespace Util
{
    public class Global
    {
        /// <summary>
        /// The part of the program that a control asks the main window to open.
        /// </summary>
        public enum VelmeNixPart
        {
            Forfragan,
            SpecPrint,
            CNCGen
        }
    }
}
