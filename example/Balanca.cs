/*
 * Opens the scale's port from the first argument, reads one weight, prints it, and closes the
 * port.
 */
#:project ../src/TLD_2096.csproj

var Balanca = new TLD_2096.TLD_2096();
if (!Balanca.AbrirPorta(int.Parse(args[0])))
{
    Console.WriteLine("Porta não abriu");
    return;
}
decimal Peso;
// The second argument sets how many weighing attempts are made.
if (Balanca.PegarPeso(out Peso, int.Parse(args[1])))
    Console.WriteLine("Peso: " + Peso);
else
    Console.WriteLine("Erro ao pegar o peso");
Balanca.FecharPorta();
