using System;
using System.Windows.Forms;

namespace appRTU2
{
    static class Program
    {
        #region static void Main(string[] args)

        /// <summary>
        /// Starts FormRTU2 with the RTU's option codes, taken from the command line as up to eight
        /// integers. Codes that are not given are 0.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormRTU2(LerOpcoes(args)));
        }

        internal static int[] LerOpcoes(string[] args)
        {
            int[] iArrayOpcoes = new int[8];

            for (int i = 0; i < args.Length && i < iArrayOpcoes.Length; i++)
            {
                iArrayOpcoes[i] = int.Parse(args[i]);
            }

            return iArrayOpcoes;
        }

        #endregion
    }
}
