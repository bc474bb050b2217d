/* Stand-in for the SiTef client library (CliSiTef32I.dll) and the payment network behind it.
 * Written from its callers in 011 (Drivers/CliSiTef32I.cs, Services/SoftwareExpressService.cs):
 * only the entry points they call. It keeps the configuration, a simulated pin pad (its display is
 * the file PinPad.txt in the current folder) and runs the interactive functions the service starts:
 * 0 (menu of the card functions), 2 and 3 (credit and debit sale), 4 (Pix charge), 110 (administrative
 * menu: cancellation, reprint of the last receipts), 111 (server check: active when the configured
 * address is one of this machine's), 130 (state of a coupon's transaction), 210 and 211 (cancellation
 * of a credit or debit sale by its NSU) and 772 (pin pad tables). It authorizes them itself: a card
 * number of 13 to 19 digits that passes the Luhn check and a positive amount are approved, anything
 * else is denied. An approved transaction stays pending until FinalizaFuncao/FinalizaTransacao
 * confirms or undoes it. The managed side passes texts without a NUL, so every input is read with a
 * bound. */
#include <stdio.h>
#include <string.h>
#include <time.h>
#include <netdb.h>
#include <sys/socket.h>
#include <unistd.h>

#define CONTINUA 10000
#define NEGADA 14 /* authorizer's reply: transaction denied */
#define MAX_TRANSACOES 256

enum { INICIO, AGUARDE, TITULO_FUNCOES, FUNCOES, TITULO, MENU, VALOR, CARTAO, CONFIRMA, VIA_CLIENTE,
       VIA_LOJA, NSU_SITEF, NSU_HOST, BANDEIRA, DATA, FORMA, APROVADA, RECUSADA, TITULO_ADMIN, ADMIN,
       DOCUMENTO, PIX, SERVIDOR, MENSAGEM, REIMPRESSAO, REIMPRIME_CLIENTE, REIMPRIME_LOJA, REIMPRESSO };

static int configurado;
static char ip[65], loja[9], terminal[9];
static unsigned nsu;
static struct {
    int ativa, etapa, menu, funcao, tipo, parcelas, codigo, original;
    long centavos;
    char cupom[21], data[9], hora[7], cartao[20], quando[15], nsu[7], nsu_host[13];
    char texto[160], via_cliente[512], via_loja[512];
} tx;
/* Every approved transaction of this process; a cancellation names the sale it cancels. */
static struct transacao {
    int tipo, parcelas, original, desfeita;
    long centavos;
    char nsu[7], cupom[21], data[9], hora[7], cartao[20];
} registro[MAX_TRANSACOES];
static int total, pendente = -1;
static char ultima_via[2][512];

static void copia(char *dst, size_t tam, const char *src)
{
    size_t n = src ? strnlen(src, tam - 1) : 0;
    if (n) memcpy(dst, src, n); /* memcpy with a null source would let the compiler drop src's null checks */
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
    if (tx.tipo == 4) return "PIX";
    if (tx.cartao[0] == '4') return "VISA";
    if (tx.cartao[0] == '5' && tx.cartao[1] >= '1' && tx.cartao[1] <= '5') return "MASTERCARD";
    return "OUTRAS";
}

static void via(char *dst, const char *titulo)
{
    char forma[64] = "PIX", parcelas[16] = "A VISTA", original[24] = "";
    if (tx.parcelas > 1) snprintf(parcelas, sizeof parcelas, "PARCELADO %dX", tx.parcelas);
    if (tx.tipo != 4)
        snprintf(forma, sizeof forma, "%s %s %s\nCARTAO ************%s", tx.tipo == 2 ? "CREDITO" : "DEBITO",
                 bandeira(), parcelas, tx.cartao + strlen(tx.cartao) - 4);
    if (tx.original >= 0) snprintf(original, sizeof original, "NSU ORIGINAL %s\n", registro[tx.original].nsu);
    snprintf(dst, sizeof tx.via_cliente,
             "%s\nLOJA %s TERMINAL %s\n%s%s\nVALOR R$ %ld,%02ld\n"
             "NSU %s HOST %s\n%s%.2s/%.2s/%.4s %.2s:%.2s:%.2s\nTRANSACAO APROVADA\n",
             titulo, loja, terminal, tx.original >= 0 ? "CANCELAMENTO " : "", forma,
             tx.centavos / 100, tx.centavos % 100, tx.nsu, tx.nsu_host, original, tx.quando + 6, tx.quando + 4,
             tx.quando, tx.quando + 8, tx.quando + 10, tx.quando + 12);
}

static int recusa(const char *motivo)
{
    tx.codigo = NEGADA;
    snprintf(tx.texto, sizeof tx.texto, "%s", motivo);
    return RECUSADA;
}

static int autoriza(void)
{
    time_t agora = time(NULL);
    struct transacao *t = &registro[total];
    if (tx.centavos <= 0 || (tx.tipo != 4 && !luhn(tx.cartao)) || total == MAX_TRANSACOES)
        return recusa(tx.tipo == 4 ? "Transacao negada: valor recusado" : "Transacao negada: cartao recusado");
    strftime(tx.quando, sizeof tx.quando, "%Y%m%d%H%M%S", localtime(&agora));
    snprintf(tx.nsu, sizeof tx.nsu, "%06u", ++nsu % 1000000);
    snprintf(tx.nsu_host, sizeof tx.nsu_host, "%.8s%04u", tx.quando, nsu % 10000);
    via(tx.via_cliente, "VIA CLIENTE");
    via(tx.via_loja, "VIA ESTABELECIMENTO");
    strcpy(ultima_via[0], tx.via_cliente);
    strcpy(ultima_via[1], tx.via_loja);
    t->tipo = tx.tipo;
    t->parcelas = tx.parcelas;
    t->original = tx.original;
    t->desfeita = 0;
    t->centavos = tx.centavos;
    strcpy(t->nsu, tx.nsu);
    strcpy(t->cupom, tx.cupom);
    strcpy(t->data, tx.data);
    strcpy(t->hora, tx.hora);
    strcpy(t->cartao, tx.cartao);
    pendente = total++;
    return VIA_CLIENTE;
}

static int cancelada(int venda)
{
    for (int i = 0; i < total; i++)
        if (registro[i].original == venda && !registro[i].desfeita) return 1;
    return 0;
}

static int cancela(const char *documento) /* 210 cancels a credit sale, 211 a debit sale */
{
    for (int i = 0; i < total; i++) {
        struct transacao *v = &registro[i];
        if (strcmp(v->nsu, documento) || v->original >= 0 || v->desfeita || v->tipo != (tx.funcao == 210 ? 2 : 3))
            continue;
        if (cancelada(i)) return recusa("Transacao negada: venda ja cancelada");
        tx.original = i;
        tx.tipo = v->tipo;
        tx.parcelas = v->parcelas;
        tx.centavos = v->centavos;
        strcpy(tx.cartao, v->cartao);
        return CONFIRMA;
    }
    return recusa("Transacao negada: NSU desconhecido");
}

static void consulta(void) /* the last sale of the coupon and date given to function 130 */
{
    int venda = -1;
    for (int i = 0; i < total; i++)
        if (registro[i].original < 0 && !registro[i].desfeita && !strcmp(registro[i].cupom, tx.cupom)
            && !strcmp(registro[i].data, tx.data))
            venda = i;
    if (venda < 0)
        snprintf(tx.texto, sizeof tx.texto, "Cupom %s: nenhuma transacao", tx.cupom);
    else
        snprintf(tx.texto, sizeof tx.texto, "Cupom %s: transacao %s, NSU %s, R$ %ld,%02ld", tx.cupom,
                 cancelada(venda) ? "cancelada" : "aprovada", registro[venda].nsu,
                 registro[venda].centavos / 100, registro[venda].centavos % 100);
}

static int desta_maquina(void) /* the configured address can be bound here */
{
    struct addrinfo dica = { .ai_socktype = SOCK_STREAM }, *lista, *a;
    int achou = 0;
    if (getaddrinfo(ip, "0", &dica, &lista)) return 0;
    for (a = lista; a && !achou; a = a->ai_next) {
        int s = socket(a->ai_family, a->ai_socktype, 0);
        achou = s >= 0 && !bind(s, a->ai_addr, a->ai_addrlen);
        if (s >= 0) close(s);
    }
    freeaddrinfo(lista);
    return achou;
}

static unsigned crc16(const char *s) /* CRC-16/CCITT-FALSE, the BR Code checksum */
{
    unsigned crc = 0xFFFF;
    for (; *s; s++) {
        crc ^= (unsigned)(unsigned char)*s << 8;
        for (int i = 0; i < 8; i++) crc = (crc & 0x8000 ? crc << 1 ^ 0x1021 : crc << 1) & 0xFFFF;
    }
    return crc;
}

static void cobranca_pix(void) /* BR Code of the charge: the store as its key, the coupon as its id */
{
    char conta[48], valor[24], id[32], codigo[128];
    int n;
    snprintf(conta, sizeof conta, "0014br.gov.bcb.pix01%02zu%s", strlen(loja), loja);
    snprintf(valor, sizeof valor, "%ld.%02ld", tx.centavos / 100, tx.centavos % 100);
    snprintf(id, sizeof id, "%s%s", tx.data, tx.cupom[0] ? tx.cupom : "***");
    n = snprintf(codigo, sizeof codigo, "00020126%02zu%s52040000530398654%02zu%s5802BR62%02zu05%02zu%s6304",
                 strlen(conta), conta, strlen(valor), valor, strlen(id) + 4, strlen(id), id);
    snprintf(codigo + n, sizeof codigo - n, "%04X", crc16(codigo));
    snprintf(tx.texto, sizeof tx.texto, "Pix copia e cola: %s", codigo);
}

static int pendente_de(const char *cupom, const char *data, const char *hora)
{
    char c[21], d[9], h[7];
    copia(c, sizeof c, cupom);
    copia(d, sizeof d, data);
    copia(h, sizeof h, hora);
    return pendente >= 0 && !strcmp(c, registro[pendente].cupom) && (!data || !strcmp(d, registro[pendente].data))
           && (!hora || !strcmp(h, registro[pendente].hora));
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

static int seguinte(void)
{
    if (tx.etapa == MENU) return tx.centavos > 0 ? CARTAO : VALOR;
    if (tx.etapa != AGUARDE) return tx.etapa + 1;
    switch (tx.funcao) {
    case 0: return TITULO_FUNCOES;
    case 2: case 3: return TITULO;
    case 4: return PIX;
    case 110: return TITULO_ADMIN;
    case 111: return SERVIDOR;
    case 210: case 211: return DOCUMENTO;
    default: return MENSAGEM;
    }
}

static int opcao(const char *resposta, int opcoes) /* 1 to opcoes, 0 for anything else */
{
    return resposta[1] || resposta[0] < '1' || resposta[0] > '0' + opcoes ? 0 : resposta[0] - '0';
}

int ConfiguraIntSiTefInterativoEx(const char *enderecoIp, const char *codigoLoja, const char *idTerminal,
                                  short reservado, const char *parametros)
{
    (void)reservado;
    (void)parametros;
    configurado = 0;
    copia(ip, sizeof ip, enderecoIp);
    if (!ip[0]) return 1;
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

int EscreveMensagemPinPad(const char *mensagem) /* the display shows 32 characters */
{
    char visor[33];
    FILE *arquivo = fopen("PinPad.txt", "w");
    if (!arquivo) return -1;
    copia(visor, sizeof visor, mensagem);
    fprintf(arquivo, "%s\n", visor);
    fclose(arquivo);
    return 0;
}

int IniciaFuncaoSiTefInterativo(int funcao, const char *valor, const char *cupom, const char *data,
                                const char *hora, const char *operador, const char *parametros)
{
    char texto[21];
    (void)operador;
    (void)parametros;
    if (!configurado) return -1;
    if (funcao != 0 && (funcao < 2 || funcao > 4) && funcao != 110 && funcao != 111 && funcao != 130
        && funcao != 210 && funcao != 211 && funcao != 772)
        return -3;
    memset(&tx, 0, sizeof tx);
    copia(texto, sizeof texto, valor);
    tx.centavos = centavos(texto);
    copia(tx.cupom, sizeof tx.cupom, cupom);
    copia(tx.data, sizeof tx.data, data);
    copia(tx.hora, sizeof tx.hora, hora);
    tx.funcao = funcao;
    tx.tipo = funcao;
    tx.original = -1;
    if (funcao == 4) cobranca_pix();
    if (funcao == 130) consulta();
    if (funcao == 772) copia(tx.texto, sizeof tx.texto, "Carregando tabelas no PinPad");
    tx.ativa = 1;
    tx.etapa = INICIO;
    return CONTINUA;
}

int ContinuaFuncaoSiTefInterativo(int *comando, int *tipoCampo, short *tamMin, short *tamMax,
                                  char *buffer, int tamBuffer, int continua)
{
    char resposta[64], texto[64];
    int proxima = seguinte();
    if (!tx.ativa) return -1;
    copia(resposta, sizeof resposta, buffer);
    *tamMin = 0;
    *tamMax = 0;
    if (continua == -1) return fim(comando, tipoCampo, buffer, tamBuffer, -2);
    if ((tx.etapa == FUNCOES || tx.etapa == ADMIN || tx.etapa == MENU) && resposta[0] == 27)
        return fim(comando, tipoCampo, buffer, tamBuffer, -2);
    if (continua == 1) proxima = tx.menu ? tx.menu : tx.etapa;
    else switch (tx.etapa) {
    case FUNCOES:
        if (!opcao(resposta, 2)) proxima = FUNCOES;
        else tx.tipo = opcao(resposta, 2) + 1;
        break;
    case ADMIN:
        if (!opcao(resposta, 3)) proxima = ADMIN;
        else if (opcao(resposta, 3) == 3)
            proxima = ultima_via[0][0] ? REIMPRESSAO : recusa("Nenhum comprovante a reimprimir");
        else {
            tx.funcao = opcao(resposta, 3) == 1 ? 210 : 211;
            proxima = DOCUMENTO;
        }
        break;
    case MENU:
        if (!opcao(resposta, 3)) proxima = MENU;
        else tx.parcelas = opcao(resposta, 3);
        break;
    case VALOR:
        tx.centavos = centavos(resposta);
        break;
    case CARTAO:
        copia(tx.cartao, sizeof tx.cartao, strlen(resposta) < sizeof tx.cartao ? resposta : "");
        break;
    case DOCUMENTO:
        proxima = cancela(resposta);
        break;
    case CONFIRMA:
        if (resposta[0] != '0') return fim(comando, tipoCampo, buffer, tamBuffer, -2);
        proxima = autoriza();
        break;
    case PIX:
        proxima = autoriza();
        break;
    case APROVADA: case SERVIDOR: case MENSAGEM: case REIMPRESSO:
        return fim(comando, tipoCampo, buffer, tamBuffer, 0);
    case RECUSADA:
        return fim(comando, tipoCampo, buffer, tamBuffer, tx.codigo);
    }
    tx.etapa = proxima;
    switch (proxima) {
    case AGUARDE: case REIMPRESSAO:
        return envia(comando, tipoCampo, buffer, tamBuffer, 1, -1, "Aguarde, em processamento");
    case TITULO_FUNCOES: return envia(comando, tipoCampo, buffer, tamBuffer, 4, -1, "Funcoes de cartao");
    case TITULO: return envia(comando, tipoCampo, buffer, tamBuffer, 4, -1, "Forma de pagamento");
    case TITULO_ADMIN: return envia(comando, tipoCampo, buffer, tamBuffer, 4, -1, "Menu administrativo");
    case FUNCOES:
        tx.menu = FUNCOES;
        return envia(comando, tipoCampo, buffer, tamBuffer, 21, -1, "1:Credito;2:Debito;");
    case MENU:
        tx.menu = MENU;
        return envia(comando, tipoCampo, buffer, tamBuffer, 21, -1, "1:A vista;2:Parcelado 2x;3:Parcelado 3x;");
    case ADMIN:
        tx.menu = ADMIN;
        return envia(comando, tipoCampo, buffer, tamBuffer, 21, -1,
                     "1:Cancelamento de credito;2:Cancelamento de debito;3:Reimpressao do ultimo comprovante;");
    case VALOR: return envia(comando, tipoCampo, buffer, tamBuffer, 34, -1, "Valor da compra");
    case CARTAO:
        *tamMin = 13;
        *tamMax = 19;
        return envia(comando, tipoCampo, buffer, tamBuffer, 30, 512, "Digite o numero do cartao");
    case DOCUMENTO:
        *tamMin = 1;
        *tamMax = 6;
        return envia(comando, tipoCampo, buffer, tamBuffer, 30, 516, "NSU da venda a cancelar");
    case CONFIRMA:
        snprintf(texto, sizeof texto, "Confirma %s de R$ %ld,%02ld?", tx.original >= 0 ? "o cancelamento" : "a venda",
                 tx.centavos / 100, tx.centavos % 100);
        return envia(comando, tipoCampo, buffer, tamBuffer, 20, -1, texto);
    case VIA_CLIENTE: case REIMPRIME_CLIENTE:
        return envia(comando, tipoCampo, buffer, tamBuffer, 0, 121, proxima == VIA_CLIENTE ? tx.via_cliente : ultima_via[0]);
    case VIA_LOJA: case REIMPRIME_LOJA:
        return envia(comando, tipoCampo, buffer, tamBuffer, 0, 122, proxima == VIA_LOJA ? tx.via_loja : ultima_via[1]);
    case NSU_SITEF: return envia(comando, tipoCampo, buffer, tamBuffer, 0, 133, tx.nsu);
    case NSU_HOST: return envia(comando, tipoCampo, buffer, tamBuffer, 0, 134, tx.nsu_host);
    case BANDEIRA: return envia(comando, tipoCampo, buffer, tamBuffer, 0, 132, bandeira());
    case DATA: return envia(comando, tipoCampo, buffer, tamBuffer, 0, 105, tx.quando);
    case FORMA: return envia(comando, tipoCampo, buffer, tamBuffer, 0, 100, tx.tipo == 2 ? "01" : tx.tipo == 3 ? "02" : "03");
    case APROVADA: return envia(comando, tipoCampo, buffer, tamBuffer, 3, -1, "Transacao aprovada");
    case SERVIDOR:
        return envia(comando, tipoCampo, buffer, tamBuffer, 22, -1,
                     desta_maquina() ? "SiTef: servidor ativo" : "SiTef: sem conexao servidor");
    case REIMPRESSO:
        return envia(comando, tipoCampo, buffer, tamBuffer, 0, -1, "Reimpressao do ultimo comprovante");
    case PIX: case MENSAGEM: return envia(comando, tipoCampo, buffer, tamBuffer, 1, -1, tx.texto);
    default: return envia(comando, tipoCampo, buffer, tamBuffer, 3, -1, tx.texto);
    }
}

int FinalizaFuncaoSiTefInterativo(short confirma, const char *cupom, const char *data, const char *hora,
                                  const char *parametros)
{
    (void)parametros;
    if (!pendente_de(cupom, data, hora)) return -1;
    registro[pendente].desfeita = !confirma; /* 1 confirms, 0 undoes */
    pendente = -1;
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
