/*
 * Declares the native P05 scale library's entry points and an abstract scale base class that opens
 * and closes the port through them, leaving weight reading to subclasses.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace TLD_8217
{
    public static class P05
    {
        [DllImport("P05")]
        public static extern int AbrePorta(int Porta, int BaudRate, int DataBits, int Paridade);

        [DllImport("P05")]
        public static extern int FechaPorta();

        [DllImport("P05")]
        public static extern int PegaPeso(int OpcaoEscrita, StringBuilder Peso, string Local);
    }

    public abstract class TLD_8217
    {
        public virtual Boolean AbrirPorta(int PortaCom)
        {
            // Fixed serial settings are 2400 baud, 8 data bits and parity code 0, and the library
            // reports success as 1.
            return P05.AbrePorta(PortaCom, 2400, 8, 0) == 1;
        }

        public virtual Boolean FecharPorta()
        {
            return P05.FechaPorta() == 1;
        }

        public abstract Boolean PegarPeso(out decimal Peso, int tentativasPesagem);
    }
}
