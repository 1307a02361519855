/*
 * Tests the scale driver by writing a reading line into a file named COM1, then checking the open,
 * weigh, close and failure rules.
 */
using System.IO;
using Xunit;

public class TLD_2096Tests
{
    TLD_2096.TLD_2096 Balanca = new TLD_2096.TLD_2096();

    (bool, decimal) Pesar(string Leitura, int Tentativas)
    {
        // Each weighing replaces the simulated port contents with the given reading followed by a
        // newline.
        File.WriteAllText("COM1", Leitura + "\n");
        return (Balanca.PegarPeso(out decimal Peso, Tentativas), Peso);
    }

    [Fact]
    public void AbrePesaEFecha()
    {
        File.WriteAllText("COM1", "X0123\n");
        Assert.False(Balanca.AbrirPorta(2));
        Assert.True(Balanca.AbrirPorta(1));
        // The reading X0123 is expected to give 1.230.
        Assert.Equal((true, 1.230m), Pesar("X0123", 3));
        Assert.True(Balanca.FecharPorta());
        Assert.Equal((false, 0m), Pesar("X0123", 3));
    }

    [Fact]
    public void RegrasDoPegarPeso()
    {
        File.WriteAllText("COM1", "X0000\n");
        Assert.True(Balanca.AbrirPorta(1));
        Assert.Equal((true, 0m), Pesar("X0000", 3));
        // Zero attempts fails even with a valid reading.
        Assert.Equal((false, 0m), Pesar("X0123", 0));
        // Deleting the log first means the message checked below can only come from this malformed
        // reading.
        File.Delete("Log.txt");
        Assert.Equal((false, 0m), Pesar("X", 3));
        Assert.Contains("Erro ao pegar o peso!", File.ReadAllText("Log.txt"));
    }
}
