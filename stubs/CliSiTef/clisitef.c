/* Stand-in for the SiTef client library (CliSiTef32I.dll) and the payment network behind it.
 * Written from its callers in 011 (Drivers/CliSiTef32I.cs, Services/SoftwareExpressService.cs):
 * only the entry points they call. It keeps the configuration, a simulated pin pad and one
 * interactive sale (functions 2 and 3), which it authorizes itself: a card number of 13 to 19
 * digits that passes the Luhn check and a positive amount are approved, anything else is denied.
 * An approved sale stays pending until FinalizaFuncao/FinalizaTransacao confirms or undoes it.
 * The managed side passes texts without a NUL, so every input is read with a bound. */
#include <stdio.h>
#include <string.h>
#include <time.h>

#define CONTINUA 10000
#define NEGADA 14 /* authorizer's reply: invalid card */

enum { INICIO, AGUARDE, TITULO, MENU, VALOR, CARTAO, CONFIRMA, VIA_CLIENTE, VIA_LOJA, NSU_SITEF,
       NSU_HOST, BANDEIRA, DATA, FORMA, APROVADA, FIM, RECUSADA };

static int configurado;
static char loja[9], terminal[9];
static unsigned nsu;
static struct {
    int ativa, etapa, funcao, parcelas, codigo;
    long centavos;
    char cupom[21], data[9], hora[7], cartao[20], quando[15], nsu[7], nsu_host[13];
    char via_cliente[512], via_loja[512];
} tx;
static struct { int aberta; char cupom[21], data[9], hora[7]; } pendente;

static void copia(char *dst, size_t tam, const char *src)
{
    size_t n = src ? strnlen(src, tam - 1) : 0;
    memcpy(dst, src, n);
    dst[n] = 0;
}

static long centavos(const char *texto) /* "1,234.50" or "1.234,50": always two decimals */
{
    long v = 0;
    for (; *texto; texto++)
        if (*texto >= '0' && *texto <= '9') v = v * 10 + *texto - '0';
    return v;
}

static int luhn(const char *n)
{
    size_t len = strlen(n);
    int soma = 0;
    if (len < 13 || len > 19 || strspn(n, "0123456789") != len) return 0;
    for (size_t i = 0; i < len; i++) {
        int d = n[len - 1 - i] - '0';
        if (i % 2) d = d * 2 > 9 ? d * 2 - 9 : d * 2;
        soma += d;
    }
    return soma % 10 == 0;
}

static const char *bandeira(void)
{
    if (tx.cartao[0] == '4') return "VISA";
    if (tx.cartao[0] == '5' && tx.cartao[1] >= '1' && tx.cartao[1] <= '5') return "MASTERCARD";
    return "OUTRAS";
}

static void via(char *dst, const char *titulo)
{
    char forma[16] = "A VISTA";
    if (tx.parcelas > 1) snprintf(forma, sizeof forma, "PARCELADO %dX", tx.parcelas);
    snprintf(dst, sizeof tx.via_cliente,
             "%s\nLOJA %s TERMINAL %s\n%s %s %s\nCARTAO ************%s\nVALOR R$ %ld,%02ld\n"
             "NSU %s HOST %s\n%.2s/%.2s/%.4s %.2s:%.2s:%.2s\nTRANSACAO APROVADA\n",
             titulo, loja, terminal, tx.funcao == 2 ? "CREDITO" : "DEBITO", bandeira(),
             forma, tx.cartao + strlen(tx.cartao) - 4,
             tx.centavos / 100, tx.centavos % 100, tx.nsu, tx.nsu_host, tx.quando + 6, tx.quando + 4,
             tx.quando, tx.quando + 8, tx.quando + 10, tx.quando + 12);
}

static int autoriza(void)
{
    time_t agora = time(NULL);
    if (tx.centavos <= 0 || !luhn(tx.cartao)) {
        tx.codigo = NEGADA;
        return RECUSADA;
    }
    strftime(tx.quando, sizeof tx.quando, "%Y%m%d%H%M%S", localtime(&agora));
    snprintf(tx.nsu, sizeof tx.nsu, "%06u", ++nsu % 1000000);
    snprintf(tx.nsu_host, sizeof tx.nsu_host, "%.8s%04u", tx.quando, nsu % 10000);
    via(tx.via_cliente, "VIA CLIENTE");
    via(tx.via_loja, "VIA ESTABELECIMENTO");
    pendente.aberta = 1;
    strcpy(pendente.cupom, tx.cupom);
    strcpy(pendente.data, tx.data);
    strcpy(pendente.hora, tx.hora);
    return VIA_CLIENTE;
}

static int pendente_de(const char *cupom, const char *data, const char *hora)
{
    char c[21], d[9], h[7];
    copia(c, sizeof c, cupom);
    copia(d, sizeof d, data);
    copia(h, sizeof h, hora);
    return pendente.aberta && !strcmp(c, pendente.cupom) && (!data || !strcmp(d, pendente.data))
           && (!hora || !strcmp(h, pendente.hora));
}

static int envia(int *comando, int *tipoCampo, char *buffer, int tam, int c, int t, const char *texto)
{
    *comando = c;
    *tipoCampo = t;
    snprintf(buffer, tam, "%s", texto);
    return CONTINUA;
}

static int fim(int *comando, int *tipoCampo, char *buffer, int tam, int codigo)
{
    tx.ativa = 0;
    envia(comando, tipoCampo, buffer, tam, 0, 0, "");
    return codigo;
}

int ConfiguraIntSiTefInterativoEx(const char *ip, const char *codigoLoja, const char *idTerminal,
                                  short reservado, const char *parametros)
{
    (void)reservado;
    (void)parametros;
    configurado = 0;
    if (!ip || !strnlen(ip, 64)) return 1;
    copia(loja, sizeof loja, codigoLoja);
    if (strlen(loja) != 8 || strspn(loja, "0123456789") != 8) return 2;
    copia(terminal, sizeof terminal, idTerminal);
    if (!terminal[0]) return 3;
    configurado = 1;
    return 0;
}

int ObtemVersao(char *versaoCliSiTef, char *versaoCliSiTefI)
{
    snprintf(versaoCliSiTef, 100, "1.0 (stand-in)");
    snprintf(versaoCliSiTefI, 100, "1.0 (stand-in)");
    return 0;
}

int VerificaPresencaPinPad(void)
{
    return configurado;
}

int ObtemInformacoesPinPad(char *info)
{
    const char *campos[] = { "STANDIN", "PINPAD-SIM", "1.0", "1.0", "1.0", terminal };
    int n = 0;
    if (!configurado) return -1;
    for (int i = 0; i < 6; i++)
        n += snprintf(info + n, 256 - n, "%02d%03zu%s", i + 1, strlen(campos[i]), campos[i]);
    return 0;
}

int IniciaFuncaoSiTefInterativo(int funcao, const char *valor, const char *cupom, const char *data,
                                const char *hora, const char *operador, const char *parametros)
{
    char texto[21];
    (void)operador;
    (void)parametros;
    if (!configurado) return -1;
    if (funcao != 2 && funcao != 3) return -3;
    memset(&tx, 0, sizeof tx);
    copia(texto, sizeof texto, valor);
    tx.centavos = centavos(texto);
    copia(tx.cupom, sizeof tx.cupom, cupom);
    copia(tx.data, sizeof tx.data, data);
    copia(tx.hora, sizeof tx.hora, hora);
    tx.funcao = funcao;
    tx.ativa = 1;
    tx.etapa = INICIO;
    return CONTINUA;
}

int ContinuaFuncaoSiTefInterativo(int *comando, int *tipoCampo, short *tamMin, short *tamMax,
                                  char *buffer, int tamBuffer, int continua)
{
    char resposta[64], texto[64];
    int proxima = tx.etapa + 1;
    if (!tx.ativa) return -1;
    copia(resposta, sizeof resposta, buffer);
    *tamMin = 0;
    *tamMax = 0;
    if (continua == -1) return fim(comando, tipoCampo, buffer, tamBuffer, -2);
    if (continua == 1) proxima = MENU;
    else switch (tx.etapa) {
    case MENU:
        if (resposta[0] == 27) return fim(comando, tipoCampo, buffer, tamBuffer, -2);
        if (resposta[0] < '1' || resposta[0] > '3' || resposta[1]) proxima = MENU;
        else tx.parcelas = resposta[0] - '0';
        break;
    case VALOR:
        tx.centavos = centavos(resposta);
        break;
    case CARTAO:
        copia(tx.cartao, sizeof tx.cartao, strlen(resposta) < sizeof tx.cartao ? resposta : "");
        break;
    case CONFIRMA:
        if (resposta[0] != '0') return fim(comando, tipoCampo, buffer, tamBuffer, -2);
        proxima = autoriza();
        break;
    case APROVADA:
        return fim(comando, tipoCampo, buffer, tamBuffer, 0);
    case RECUSADA:
        return fim(comando, tipoCampo, buffer, tamBuffer, tx.codigo);
    }
    tx.etapa = proxima;
    switch (proxima) {
    case AGUARDE: return envia(comando, tipoCampo, buffer, tamBuffer, 1, -1, "Aguarde, em processamento");
    case TITULO: return envia(comando, tipoCampo, buffer, tamBuffer, 4, -1, "Forma de pagamento");
    case MENU: return envia(comando, tipoCampo, buffer, tamBuffer, 21, -1, "1:A vista;2:Parcelado 2x;3:Parcelado 3x;");
    case VALOR: return envia(comando, tipoCampo, buffer, tamBuffer, 34, -1, "Valor da compra");
    case CARTAO:
        *tamMin = 13;
        *tamMax = 19;
        return envia(comando, tipoCampo, buffer, tamBuffer, 30, 512, "Digite o numero do cartao");
    case CONFIRMA:
        snprintf(texto, sizeof texto, "Confirma a venda de R$ %ld,%02ld?", tx.centavos / 100, tx.centavos % 100);
        return envia(comando, tipoCampo, buffer, tamBuffer, 20, -1, texto);
    case VIA_CLIENTE: return envia(comando, tipoCampo, buffer, tamBuffer, 0, 121, tx.via_cliente);
    case VIA_LOJA: return envia(comando, tipoCampo, buffer, tamBuffer, 0, 122, tx.via_loja);
    case NSU_SITEF: return envia(comando, tipoCampo, buffer, tamBuffer, 0, 133, tx.nsu);
    case NSU_HOST: return envia(comando, tipoCampo, buffer, tamBuffer, 0, 134, tx.nsu_host);
    case BANDEIRA: return envia(comando, tipoCampo, buffer, tamBuffer, 0, 132, bandeira());
    case DATA: return envia(comando, tipoCampo, buffer, tamBuffer, 0, 105, tx.quando);
    case FORMA: return envia(comando, tipoCampo, buffer, tamBuffer, 0, 100, tx.funcao == 2 ? "01" : "02");
    case APROVADA: return envia(comando, tipoCampo, buffer, tamBuffer, 3, -1, "Transacao aprovada");
    default: return envia(comando, tipoCampo, buffer, tamBuffer, 3, -1, "Transacao negada: cartao recusado");
    }
}

int FinalizaFuncaoSiTefInterativo(short confirma, const char *cupom, const char *data, const char *hora,
                                  const char *parametros)
{
    (void)parametros;
    (void)confirma; /* 1 confirms, 0 undoes: either way the sale is no longer pending */
    if (!pendente_de(cupom, data, hora)) return -1;
    pendente.aberta = 0;
    return 0;
}

void FinalizaTransacaoSiTefInterativo(short confirma, const char *cupom, const char *data, const char *hora)
{
    FinalizaFuncaoSiTefInterativo(confirma, cupom, data, hora, NULL);
}

int ObtemQuantidadeTransacoesPendentes(const char *data, const char *cupom)
{
    return pendente_de(cupom, data, NULL);
}
