/*
 * Starts the app by running FormMain as the main form on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace Welvirex
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new FormMain());
        }
    }
}
