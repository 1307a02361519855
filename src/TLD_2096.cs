/*
 * Reads a weight from a scale through the base class's P05.PegaPeso, retrying up to a caller-given
 * number of attempts. Port opening and closing are passed straight to the base class.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using Kcms.Class;
using IT_ABS;

namespace TLD_2096
{
    public class TLD_2096 : TLD_8217.TLD_8217
    {
        public TLD_2096()
        {
        }

        public override Boolean AbrirPorta(int PortaCom)
        {
            return base.AbrirPorta(PortaCom);
        }

        public override Boolean FecharPorta()
        {
            return base.FecharPorta();
        }

        /// <summary>
        /// If tentativasPesagem is zero or less, the loop never runs, so the method returns false
        /// with Peso at 0.
        /// </summary>
        public override Boolean PegarPeso(out decimal Peso, int tentativasPesagem)
        {
            bool Retorno = false;
            int tentativa = 0;
            Peso = 0;
            try
            {
                while (tentativa < tentativasPesagem)
                {
                    tentativa += 1;
                    StringBuilder strBuilder = new StringBuilder();
                    int BalIn = 1;
                    // Because caminho is empty, PegaPeso is given the process's current directory
                    // as its path.
                    string caminho = "";

                    if (caminho.Trim() == "")
                    {
                        // The attempt counts as successful only when PegaPeso returns 1.
                        Retorno = TLD_8217.P05.PegaPeso(BalIn, strBuilder, Directory.GetCurrentDirectory()) == 1;
                    }
                    else
                    {
                        Retorno = TLD_8217.P05.PegaPeso(BalIn, strBuilder, caminho) == 1;
                    }

                    string Instring = strBuilder.ToString();
                    // An empty reading still uses up an attempt, and Retorno keeps that attempt's
                    // result.
                    if (Instring == "")
                        continue;
                    // Drops the first character of the raw reading, then appends a zero and puts a
                    // comma after the second character; e.g. "X0123" becomes "0123", then "01230",
                    // then "01,230". Throws if the reading is a single character, which the catch
                    // turns into false.
                    Instring = Instring.Remove(0, 1);
                    Instring += "0";
                    Instring = Instring.Insert(2, ",");

                    Peso = ConvertValue.ToDecimal(Instring);

                    // Retries unless the call succeeded with a nonzero weight. After the last
                    // attempt, the last Retorno and Peso are returned, and Peso may be zero.
                    if (Retorno && Peso != 0)
                        break;
                }

                return Retorno;
            }
            catch
            {
                // Any exception from reading or parsing resets Peso, logs the error and returns
                // false.
                Peso = 0;
                DLL_Logs.AddErro("Erro ao pegar o peso!");
                return false;
            }
        }
    }
}
