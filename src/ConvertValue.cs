/*
 * Parses text as a decimal using Brazilian Portuguese number format, so "1,5" gives 1.5, and
 * unparseable input gives 0.
 */
using System.Globalization;

namespace Kcms.Class
{
    public static class ConvertValue
    {
        public static decimal ToDecimal(string Valor)
        {
            decimal.TryParse(Valor, NumberStyles.Number, new CultureInfo("pt-BR"), out decimal Resultado);
            return Resultado;
        }
    }
}
