/*
 * Appends each error message, prefixed by the local time, to Log.txt in the working directory.
 */
using System;
using System.IO;

namespace IT_ABS
{
    public static class DLL_Logs
    {
        public static void AddErro(string Mensagem)
        {
            File.AppendAllText("Log.txt", DateTime.Now + " " + Mensagem + Environment.NewLine);
        }
    }
}
