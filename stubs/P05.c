/* Stand-in for the scale's native P05 library and the scale: the scale on port N
   is the file COMN in the working directory. */
#include <stdio.h>
#include <string.h>
#include <unistd.h>

static char nome[16];

int AbrePorta(int Porta, int BaudRate, int DataBits, int Paridade)
{
    char arquivo[16];
    sprintf(arquivo, "COM%d", Porta);
    if (access(arquivo, F_OK) != 0)
        return 0;
    strcpy(nome, arquivo);
    return 1;
}

int FechaPorta(void)
{
    int aberta = nome[0] != 0;
    nome[0] = 0;
    return aberta;
}

int PegaPeso(int OpcaoEscrita, char *Peso, const char *Local)
{
    FILE *f = nome[0] ? fopen(nome, "r") : NULL;
    Peso[0] = 0;
    if (f)
    {
        fgets(Peso, 16, f);
        fclose(f);
        Peso[strcspn(Peso, "\r\n")] = 0;
    }
    return Peso[0] != 0;
}
