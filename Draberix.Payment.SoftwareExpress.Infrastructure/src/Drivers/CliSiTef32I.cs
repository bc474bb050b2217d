/*
 * Declares P/Invoke entry points into CliSiTef32I.dll, each bound to the export with the same
 * name, and keeps no state between calls. Text and data cross the boundary only as byte arrays, so
 * no string marshalling takes place. The caller decides the encoding, padding and termination of
 * every buffer. Results come back as Int32 values, out parameters or writes into the arrays the
 * caller passes in.
 */
using System;
using System.Runtime.InteropServices;

namespace Draberix.Payment.SoftwareExpress.Infrastructure.Drivers;

/// <summary>
/// Represents the Brazilian native library CliSiTef.
/// </summary>
public static class CliSiTef32I
{
    /// <summary>
    /// No CallingConvention or EntryPoint is given, so the platform default convention applies. The
    /// DLL is loaded at the first call, so a missing library shows up then as DllNotFoundException.
    /// </summary>
    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 ConfiguraIntSiTefInterativo(Byte[] ipAddress,
        Byte[] storeCode, Byte[] terminalId, short reserved);

    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 ConfiguraIntSiTefInterativoEx(Byte[] ipAddress,
        Byte[] storeCode, Byte[] terminalId, short reserved, Byte[] additionalParameters);

    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 IniciaFuncaoSiTefInterativo(int paymentType, Byte[] value,
        Byte[] taxCoupon, Byte[] taxDate, Byte[] taxTime,
        Byte[] operatorId, Byte[] additionalParameters);

    /// <summary>
    /// The native code fills the four out values. The buffer is passed as a pinned pointer to its
    /// first element, so native writes appear in the managed array. The native side never sees the
    /// array's length, which is why maxBufferSize is a separate argument.
    /// </summary>
    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 ContinuaFuncaoSiTefInterativo(out Int32 command, out Int32 fieldType, out short minSize, out short maxSize, Byte[] buffer,
        int maxBufferSize, int commandBehavior);

    /// <summary>
    /// This declaration returns void, so no result code reaches the caller, unlike
    /// FinalizaFuncaoSiTefInterativo.
    /// </summary>
    [DllImport("CliSiTef32I.dll")]
    public static extern void FinalizaTransacaoSiTefInterativo(short confirm, Byte[] taxCouponNumber,
        Byte[] taxDate, Byte[] taxTime);

    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 FinalizaFuncaoSiTefInterativo(short confirm, Byte[] taxCouponNumber,
        Byte[] taxDate, Byte[] taxTime, Byte[] additionalParameters);

    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 VerificaPresencaPinPad();

    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 EscreveMensagemPermanentePinPad(Byte[] message);

    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 EscreveMensagemPinPad(Byte[] message);

    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 LeTrilha3(Byte[] message);

    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 LeCartaoSeguro(Byte[] message);

    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 LeSenhaInterativo(Byte[] parameters);

    /// <summary>
    /// Both arrays are passed as pinned pointers, so anything the native code writes into password
    /// is visible in the managed array after the call.
    /// </summary>
    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 LeSenhaDireto(Byte[] parameters, Byte[] password);

    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 LeSimNaoPinPad(Byte[] message);

    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 LeTeclaPinPad();

    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 CorrespondenteBancarioSiTefInterativo(Byte[] taxCoupon, Byte[] taxDate,
     Byte[] taxTime, Byte[] operatorId, Byte[] additionalParameters);

    /// <summary>
    /// type is an out short, so the native function gets a pointer to a 16-bit slot that it fills.
    /// </summary>
    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 ValidaCampoCodigoEmBarras(Byte[] dateBytes, out short type);

    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 ObtemQuantidadeTransacoesPendentes(Byte[] taxDate, Byte[] taxCoupon);

    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 ObtemVersao(Byte[] cliSiTefVersion, Byte[] cliSiTefIVersion);

    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 DescarregaMensagens();

    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 ObtemInformacoesPinPad(Byte[] pinPadInfo);

    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 ObtemDadoPinPadDiretoEx(Byte[] accessKey,
        Byte[] identifier, Byte[] inputData, Byte[] outputData);

    [DllImport("CliSiTef32I.dll")]
    public static extern Int32 LeDigitoPinPad(Byte[] displayMessage, Byte[] returnFromPinPad);
}
