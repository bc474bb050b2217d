/*
 * Runs card and Pix payments and related pin pad tasks through the CliSiTef32I native library, and
 * reports each outcome as a PaymentResult message code. Most public operations push the configured
 * library folder as the current directory through FoldersStructure, check that the library file is
 * there, make the call and map its return with GetErrorCodeFromSiTefStep. Interactive functions go
 * through ExecuteSiTefTransaction, which repeats the continue call; for each command,
 * StoreTransactionInfo first copies the returned field into the shared PaymentTransaction, then
 * ProcessCommands reacts and leaves its answer in ReturnBuffer for the next call. Questions and
 * menus are raised through callbacks on PaymentConfiguration and block in WaitTaskReturn until
 * SendAnswerToQuestion stores an answer. ConfigureTef has to run before the other library calls,
 * because only it sets the static folder they all switch to.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;

using Draberix.Payment.Application.Enums;
using Draberix.Payment.Core.Helper;
using Draberix.Payment.Application.Models;
using Draberix.Payment.Application.Services;
using Draberix.Payment.SoftwareExpress.Infrastructure.Contracts;
using Draberix.Payment.SoftwareExpress.Infrastructure.Drivers;
using Newtonsoft.Json.Linq;

namespace Draberix.Payment.SoftwareExpress.Infrastructure.Services
{
    /// <summary>
    /// One instance holds the state of one interactive session at a time: the transaction record,
    /// the answer being waited for and the interrupt flags are instance fields. The folder stack
    /// and library path are static, so every instance shares them.
    /// </summary>
    public class SoftwareExpressService : IPaymentTefService
    {
        private readonly IStringHelper _stringHelper;
        private readonly IIniFilesHelper _iniFilesHelper;
        /// <summary>
        /// Each JObject entry pairs a CliSitef.ini section name with one key that has to exist in
        /// it. A JObject keeps one value per name, so each section can list only a single key here.
        /// </summary>
        private readonly JObject _listOfBasicIniTags;
        
        /// <summary>
        /// Read only when field 105 arrives. Indexes 0, 1 and 2 become boarding tax, service tax
        /// and cash withdrawal.
        /// </summary>
        private protected decimal[] InputPinPadValues;
        /// <summary>
        /// Holds the answer to the command being handled. ProcessCommands resets it to 20000 zero
        /// bytes, the Return*ToBuffer helpers replace it, and ExecuteSiTefTransaction copies it
        /// into the buffer for the next continue call.
        /// </summary>
        private protected byte[] ReturnBuffer;
        /// <summary>
        /// Set by StartFunction. Field 34 sends it back as the default amount, and field 105 copies
        /// it into InformedValue.
        /// </summary>
        private protected decimal AmountPaid;
        /// <summary>
        /// The last text shown to the operator. SendInfoToOperator uses it to drop repeats, command
        /// 20 sets it to the question text, and command 13 checks its wording.
        /// </summary>
        private protected string OldMessageToOperator = "";
        /// <summary>
        /// Filled from fields 1190 and 2021. Field 1190 also sends its last four characters back to
        /// the library.
        /// </summary>
        private protected string TemporaryCardNumber = "";

        /// <summary>
        /// The record being filled during a transaction. GetCurrentTransaction hands out this same
        /// object. It is replaced by a new record with an empty Pending part by the management
        /// menus, LoadPinPadTables and any failure in StoreTransactionInfo.
        /// </summary>
        private PaymentTransaction _transactions;
        /// <summary>
        /// Supplies the settings for ConfigureTef and the callbacks through which messages,
        /// questions and menus reach the operator.
        /// </summary>
        private protected PaymentConfiguration PaymentsTefConfiguration;

        /// <summary>
        /// Set by commands 13, 20, 22 and 23 and by final returns -6 and -43. While it is set, the
        /// next continue call is sent -1, and the result becomes -22.
        /// </summary>
        private bool _interruptByClient;
        /// <summary>
        /// Set by command 20 and by final returns -12 and -43. It aborts the loop like the client
        /// flag, but the result becomes -23.
        /// </summary>
        private bool _interruptByPos;
        /// <summary>
        /// Set by command 22 and field 4100. It wins over the other two flags, so the result
        /// becomes -222. It is cleared only when a transaction starts.
        /// </summary>
        private bool _interruptByNoServerAvailable;
        
        /// <summary>
        /// Set by RequestPreviousMenu. The loop reads it after a command, sends 1 on the next
        /// continue call and clears it.
        /// </summary>
        private bool _previousMenu;
        /// <summary>
        /// Set by RequestPreviousField. It is read only when no menu request and no interrupt is
        /// pending, and it is not cleared when a new transaction starts.
        /// </summary>
        private bool _previousField;
        /// <summary>
        /// The operator's answer, written by SendAnswerToQuestion. A null value means there is no
        /// answer yet, and WaitTaskReturn keeps waiting until it holds non-empty text.
        /// </summary>
        private string _currentAnsweredQuestion = "";

        /// <summary>
        /// Set by command 4 and cleared by command 14. It is passed to the menu callback, and
        /// CurrentSubmenu only changes while it is non-empty.
        /// </summary>
        private string _menuTitle;
        /// <summary>
        /// Menu depth, counted by command 21. The constructor, StartFunction and both management
        /// menus reset it to 0.
        /// </summary>
        public int CurrentSubmenu { get; private set; }
        /// <summary>
        /// Set to 0 when each transaction starts. It holds the two-digit number taken from an "ERRO
        /// PINPAD" text. A non-zero value makes the result the generic code 0 and the sale
        /// unapproved.
        /// </summary>
        private int _pinPadError;
        /// <summary>
        /// True while the current field type is 5013. Command 20 reads it, and so does the decision
        /// to restart after -43.
        /// </summary>
        private bool _cancelConfirmEvent;

        /// <summary>
        /// Static and set only in ConfigureTef. Every FoldersStructure(true) switches to it, so it
        /// is shared by all instances.
        /// </summary>
        private static string _bestLibraryPath;
        /// <summary>
        /// The folders to return to, one for each open FoldersStructure(true). Nested calls such as
        /// WritePinPadMessage inside a transaction push and pop their own entries.
        /// </summary>
        private static readonly Stack<string> _previousPaths = new Stack<string>();
        // Amounts go to the library with a decimal comma and no group separator, e.g. "1234,50".
        private static readonly CultureInfo AmountCulture = new CultureInfo("pt-BR");

        /// <summary>
        /// Starts with an empty transaction record and no pending back requests. No library call is
        /// made until a method is invoked.
        /// </summary>
        public SoftwareExpressService(IStringHelper stringHelper,
                                      IIniFilesHelper iniFilesHelper,
                                      PaymentConfiguration paymentsTefConfiguration)
        {
            _stringHelper = stringHelper;
            _iniFilesHelper = iniFilesHelper;
            PaymentsTefConfiguration = paymentsTefConfiguration;

            // For example, a file with a [SiTef] section but no EnderecoIP key gains EnderecoIP
            // with an empty value when it is validated.
            _listOfBasicIniTags = new JObject
            {
                { "PinPadCompartilhado", "Porta" },
                { "PinPad", "MensagemPadrao" },
                { "SalvaEstado", "DiretorioBase" },
                { "CliSiTef", "DiretorioTrace" },
                { "SiTef", "EnderecoIP" },
                { "Geral", "TransacoesHabilitadas" }
            };

            // Pending is created up front so that fields 160 to 164, 211 and 1319 can write into
            // it without a null check.
            _transactions = new PaymentTransaction { Pending = new PaymentTransaction.PendingData() };
            CurrentSubmenu = 0;
            _previousMenu = false;
            _previousField = false;
        }

        #region CONTRATO

        #region INPUT

        public int Command { get; set; }
        public short TefContinueFunctionReturnMinSize { get; set; }
        public short TefContinueFunctionReturnMaxSize { get; set; }
        public int TefContinueFunctionReturnCode { get; set; }
        public int TefContinueFunctionReturnFiledType { get; set; }
        public bool ReturnPreviousMenu { get; set; }
        /// <summary>
        /// Cleared by CheckPaymentTefConnection and by a failed ConfigureTef. Only command 22 sets
        /// it, from the server status text.
        /// </summary>
        public bool IsTefServerAvailable { get; set; }
        /// <summary>
        /// Stays at -1 unless LeSimNaoPinPad returns 0, in which case it is 0.
        /// </summary>
        public int PinPadKey { get; set; }
        /// <summary>
        /// Filled by GetTefVersion from the first version buffer, cut at its terminator.
        /// </summary>
        public string TefVersion { get; set; }
        /// <summary>
        /// Replaced by an empty list on each RequestUserData call, and filled only when the pin pad
        /// read succeeds.
        /// </summary>
        public List<string> InputValueFromPinPad { get; set; }
        /// <summary>
        /// Holds whatever ObtemQuantidadeTransacoesPendentes returned, so it can be a negative
        /// error code rather than a count.
        /// </summary>
        public int QuantityOfPendingTransactions { get; set; }
        /// <summary>
        /// Set by GetPinPadInformation. It can be null when the library data could not be parsed,
        /// even though that call reports code 1.
        /// </summary>
        public PinPadConfiguration PinPadConfiguration { get; set; }

        #endregion

        #region OUTPUT

        /// <summary>
        /// Merges the settings with CliSitef.ini and then configures the library with the merged
        /// values. The ini file is loaded and repaired before any value is read or written, and the
        /// library call comes last. The result is 28 without the library, 2 on any exception,
        /// otherwise 1 or a code mapped from the configuration return.
        /// </summary>
        public Task<PaymentResult> ConfigureTef()
        {
            PaymentResult result = new PaymentResult();

            // The values are sent in the library's bracketed form as the last configuration
            // argument. The two CNPJ settings are inserted exactly as configured.
            var parameters = $"[VersaoAutomacaoCielo=G310];" +
                             $"[ParmsClient=1={PaymentsTefConfiguration.CompanyCnpj};" +
                             $"2={PaymentsTefConfiguration.SoftwareHouseCnpj}];" +
                             $"[ValorIncluiTaxa=1]"; 

            // This has to be set before FoldersStructure(true) below, which switches to this
            // folder. Every later library call in the class also switches here.
            _bestLibraryPath = PaymentsTefConfiguration.BaseDirectory;

            try
            {
                // The folder is pushed inside the try, but the pop after the catch still runs, so
                // the previous folder comes back even when configuration throws.
                FoldersStructure(true);
                // When the library is missing, this check result, code 28, is what gets returned.
                result = CheckDlls();

                // Code 1 means CliSiTef32I.dll was found in the configured BaseDirectory. Without it,
                // nothing is configured and the result reports the missing library.
                if (result.ReturnMessage.Code == 1)
                {
                    // The current directory is the base folder at this point, so the ini file is
                    // read from there.
                    LoadCliSiTefIni();

                    // A value given in the configuration overwrites CliSitef.ini. An empty value
                    // is read back from the ini file instead.
                    if (string.IsNullOrEmpty(PaymentsTefConfiguration.IpAddress))
                    {
                        PaymentsTefConfiguration.IpAddress = _iniFilesHelper.GetValue("EnderecoIP", "SiTef");
                    }
                    else
                    {
                        _iniFilesHelper.SetValue("EnderecoIP", "SiTef",  PaymentsTefConfiguration.IpAddress);
                        _iniFilesHelper.SaveIniFile();
                    }

                    if (PaymentsTefConfiguration.PinPadPort == 0)
                    {
                        // A port of 0 means it is read from the ini file. A blank or non-numeric
                        // entry there throws and is reported as code 2.
                        PaymentsTefConfiguration.PinPadPort = int.Parse(_iniFilesHelper.GetValue("Porta", "PinPadCompartilhado"));
                    }
                    else
                    {
                        _iniFilesHelper.SetValue("Porta", "PinPadCompartilhado", PaymentsTefConfiguration.PinPadPort.ToString());
                        _iniFilesHelper.SaveIniFile();
                    }

                    // The store code is padded with zeros to eight digits. For example, 123
                    // becomes "00000123".
                    var storeCodeForSiTef = PaymentsTefConfiguration.StoreCode.ToString("00000000");

                    // When no IP address is found anywhere, configuration is skipped but the
                    // result still keeps the code-1 result from the library check.
                    if (PaymentsTefConfiguration.IpAddress != null)
                    {
                        // Each value goes to the library as ASCII bytes, and the .NET ASCII
                        // encoder turns any non-ASCII character into '?'.
                        var enderecoIp = System.Text.Encoding.ASCII.GetBytes(PaymentsTefConfiguration.IpAddress);
                        var codigoDeLoja = System.Text.Encoding.ASCII.GetBytes(storeCodeForSiTef);
                        // A null PosCode makes GetBytes throw ArgumentNullException, which the
                        // catch turns into code 2.
                        var numeroTerminal = System.Text.Encoding.ASCII.GetBytes(PaymentsTefConfiguration.PosCode);
                        var parametrosAdicionais = System.Text.Encoding.ASCII.GetBytes(parameters);

                        var returnMethodExecution = CliSiTef32I.ConfiguraIntSiTefInterativoEx(enderecoIp,
                                                                                              codigoDeLoja,
                                                                                              numeroTerminal,
                                                                                              0,
                                                                                              parametrosAdicionais);                        

                        // A non-zero result is mapped with the "tefconfiguration" table. For
                        // example, a return of 5 becomes message code 7.
                        result.ReturnMessage = returnMethodExecution == 0 ?
                                                result.MessageReturnFromCode(1) :
                                                result.MessageReturnFromCode(GetErrorCodeFromSiTefStep("tefconfiguration", returnMethodExecution));
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed port parse or a failed ini save, becomes code
                // 2 with its message and marks the server as unavailable.
                result.ReturnMessage = result.MessageReturnFromCode(2, ex.Message);
                IsTefServerAvailable = false;
            }

            FoldersStructure(false);
            return Task.FromResult(result);
        }

        /// <summary>
        /// This only sets a flag and reports code 0. A running ExecuteSiTefTransaction loop picks
        /// it up after the current command; if no loop is running, the next transaction clears it
        /// when it starts.
        /// </summary>
        public Task<PaymentResult> RequestPreviousMenu()
        {
            PaymentResult result = new PaymentResult();

            _previousMenu = true;
            result.ReturnMessage = result.MessageReturnFromCode(0);

            return Task.FromResult(result);
        }

        /// <summary>
        /// This only sets a flag and reports code 0. Unlike the menu flag, it survives the start of
        /// a transaction and is used the first time a loop step finds no menu request and no
        /// interrupt.
        /// </summary>
        public Task<PaymentResult> RequestPreviousField()
        {
            PaymentResult result = new PaymentResult();

            _previousField = true;
            result.ReturnMessage = result.MessageReturnFromCode(0);

            return Task.FromResult(result);
        }

        /// <summary>
        /// Asks a yes/no question on the pin pad. No library file check is made here; any exception
        /// from the call becomes code 2. A 0 return gives code 1, and any other return gives -1.
        /// </summary>
        public Task<PaymentResult> GetPinPadConfirmation(string pinPadMessage)
        {
            PaymentResult result = new PaymentResult();
            // -1 stands for no key recorded until the call returns 0.
            PinPadKey = -1;

            FoldersStructure(true);

            try
            {
                var buffer = System.Text.Encoding.ASCII.GetBytes(pinPadMessage);
                var returnMethodExecution = CliSiTef32I.LeSimNaoPinPad(buffer);
                
                // Only a 0 return is recorded in PinPadKey. Any other return leaves it at -1.
                if (returnMethodExecution == 0)
                {
                    PinPadKey = returnMethodExecution;
                    result.ReturnMessage = result.MessageReturnFromCode(1);
                }
                else
                    result.ReturnMessage = result.MessageReturnFromCode(-1);
            }
            catch (Exception ex)
            {
                result.ReturnMessage = result.MessageReturnFromCode(2, ex.Message);
            }

            FoldersStructure(false);
            return Task.FromResult(result);
        }
        
        /// <summary>
        /// Reads up to 256 bytes of pin pad data and parses them with FillInfoData. Code 1 only
        /// says that the call returned 0. PinPadConfiguration may still be null when the data was
        /// malformed.
        /// </summary>
        public Task<PaymentResult> GetPinPadInformation()
        {
            PaymentResult result = new PaymentResult();

            try
            {

                FoldersStructure(true);
                result = CheckDlls();

                if (result.ReturnMessage.Code == 1)
                {
                    var pinPadInfo = new byte[256];
                    var returnMethodExecution = CliSiTef32I.ObtemInformacoesPinPad(pinPadInfo);

                    if (returnMethodExecution == 0)
                    {
                        PinPadConfiguration = FillInfoData(pinPadInfo);
                        result.ReturnMessage = result.MessageReturnFromCode(1);
                    }
                    else
                        result.ReturnMessage = result.MessageReturnFromCode(GetErrorCodeFromSiTefStep("tefcontinuefunction", returnMethodExecution));
                }
            }
            catch (Exception ex)
            {
                result.ReturnMessage = result.MessageReturnFromCode(2, ex.Message);
            }

            FoldersStructure(false);
            return Task.FromResult(result);
        }

        /// <summary>
        /// Only the first of the two version buffers becomes TefVersion. A missing library gives
        /// 28, a non-zero return 33 and an exception 2.
        /// </summary>
        public Task<PaymentResult> GetTefVersion()
        {
            var cliSiTefIVersion = new byte[100];
            var cliSiTefVersion = new byte[100];

            FoldersStructure(true);
            var result = CheckDlls();

            if (result.ReturnMessage.Code == 1)
            {
                try
                {
                    var returnMethodExecution = CliSiTef32I.ObtemVersao(cliSiTefVersion, cliSiTefIVersion);
                    if (returnMethodExecution == 0)
                    {
                        TefVersion = _stringHelper.ExtractTerminator(cliSiTefVersion);
                        result.ReturnMessage = result.MessageReturnFromCode(1);
                    }
                    else
                        result.ReturnMessage = result.MessageReturnFromCode(33);
                }
                catch (Exception ex)
                {
                    result.ReturnMessage = result.MessageReturnFromCode(2, ex.Message);
                }
            }

            FoldersStructure(false);
            return Task.FromResult(result);
        }

        /// <summary>
        /// Asks the library how many transactions are still pending for the order code and fiscal
        /// date. Only the date part of taxDateTime is formatted and sent.
        /// </summary>
        public Task<PaymentResult> GetQuantityOfPendingTransactions(string operationOrderCode, DateTime taxDateTime)
        {
            PaymentResult result = new PaymentResult();
            string taxDate = null;
            
            try
            {
                FoldersStructure(true);
                result = CheckDlls();

                if (result.ReturnMessage.Code == 1)
                {
                    // The code-1 check result is discarded, so only the library's return decides
                    // the final message.
                    result = new PaymentResult();

                    _stringHelper.DateTimeStringFormat(taxDateTime, out taxDate);

                    var taxDateBytes = System.Text.Encoding.ASCII.GetBytes(taxDate);
                    var operationOrderBytes = System.Text.Encoding.ASCII.GetBytes(operationOrderCode);

                    // The library returns the count, or a negative error code.
                    var returnMethodExecution = CliSiTef32I.ObtemQuantidadeTransacoesPendentes(taxDateBytes,
                                                                                               operationOrderBytes);
                    QuantityOfPendingTransactions = _transactions.QuantityOfPendingTransactions = returnMethodExecution;
                    // For example, 3 pending gives code 1, and a return of -2 gives 16 while the
                    // stored count is also -2.
                    result.ReturnMessage = result.MessageReturnFromCode(returnMethodExecution >= 0 ? 1 : GetErrorCodeFromSiTefStep("tefcontinuefunction", returnMethodExecution));
                }
            }
            catch (Exception ex)
            {
                result.ReturnMessage = result.MessageReturnFromCode(2, ex.Message);
            }

            FoldersStructure(false);
            return Task.FromResult(result);
        }

        /// <summary>
        /// Returns the live record, not a copy. Later transactions keep writing into it until a
        /// method that creates a new record runs.
        /// </summary>
        public PaymentTransaction GetCurrentTransaction()
        {
            return _transactions;
        }

        #endregion

        #endregion

        /// <summary>
        /// Turns a library return into a PaymentResult message code using one of two tables, picked
        /// by the lower-cased method name. Any other name gives 0. For example,
        /// ("TefContinueFunction", -5) gives 19, and ("tefconfiguration", 1) gives 3.
        /// </summary>
        private static int GetErrorCodeFromSiTefStep(string methodName, int code)
        {
            var result = 0;

            // Configuration returns 2 to 11 map to 2 + code, so 2 gives 4 and 11 gives 13. Unknown
            // values map to 0.
            if (methodName.ToLower() == "tefconfiguration")
            {
                switch (code)
                {
                    case 0:
                        result = 1;
                        break;
                    case 1:
                        result = 3;
                        break;
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 10:
                    case 11:
                        result = 2 + code;
                        break;
                    default:
                        result = 0;
                        break;
                }
            }

            // Unlisted positive returns map to 14 and unlisted negative ones to 25.
            if (methodName.ToLower() == "tefcontinuefunction")
            {
                switch (code)
                {
                    // The listed negatives give 15 to 24 as the code falls: -1 gives 15, -6 gives
                    // 20, and -40, -43, -50 and -100 give 21, 22, 23 and 24.
                    case -100: result = 24; break;
                    case -50: result = 23; break;
                    case -43: result = 22; break;
                    case -40: result = 21; break;
                    case -6: result = 20; break;
                    case -5: result = 19; break;
                    case -4: result = 18; break;
                    case -3: result = 17; break;
                    case -2: result = 16; break;
                    case -1: result = 15; break;
                    default:
                        result = code > 0 ? 14 : 25;
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Looks for CliSiTef32I.dll in the current directory, so it checks the base folder only
        /// after FoldersStructure(true). Every caller in this class makes that call first. A file
        /// found gives code 1; a missing file or any exception gives 28.
        /// </summary>
        private static PaymentResult CheckDlls()
        {
            var currentFolder = Directory.GetCurrentDirectory();
            var result = new PaymentResult();

            currentFolder = Path.Combine(currentFolder, "CliSiTef32I.dll");

            try
            {
                result.ReturnMessage = result.MessageReturnFromCode(File.Exists(currentFolder) ? 1 : 28);
            }
            catch
            {
                result.ReturnMessage = result.MessageReturnFromCode(28);
            }

            return result;
        }

        /// <summary>
        /// Asks the library whether a pin pad is present. A return of 1 gives code 1, 0 gives 26,
        /// 27 is passed through as 27, and any other value gives -1.
        /// </summary>
        public Task<PaymentResult> CheckPinPad()
        {
            FoldersStructure(true);
            var result = CheckDlls();

            if (result.ReturnMessage.Code == 1)
            {
                try
                {
                    var returnMethodExecution = CliSiTef32I.VerificaPresencaPinPad();

                    switch (returnMethodExecution)
                    {
                        // A return of 0 is not success here; it maps to message 26.
                        case 0: result.ReturnMessage = result.MessageReturnFromCode(26); break;
                        case 1: result.ReturnMessage = result.MessageReturnFromCode(1); break;
                        case 27: result.ReturnMessage = result.MessageReturnFromCode(27); break;
                        default: result.ReturnMessage = result.MessageReturnFromCode(-1); break;
                    }
                }
                catch (Exception ex)
                {
                    result.ReturnMessage = result.MessageReturnFromCode(2, ex.Message);
                }
            }

            FoldersStructure(false);
            return Task.FromResult(result);
        }
        
        /// <summary>
        /// Runs function 111 with no amount, an empty order code, the current time, "/0" as
        /// operator and parameters, and finishProcess true. Its result is mapped like any other
        /// interactive function.
        /// </summary>
        public async Task<PaymentResult> CheckPaymentTefConnection()
        {
            IsTefServerAvailable = false;
            // Function 111 is run only to find out whether the server answers.
            // IsTefServerAvailable is set from the message in command 22.
            return await ExecuteSiTefTransaction(111, true, 0m, "", null, "/0", "/0");
        }

        /// <summary>
        /// A missing CliSitef.ini is skipped without error and nothing is loaded. When the file
        /// exists, it is loaded and its missing entries are added.
        /// </summary>
        private void LoadCliSiTefIni()
        {
            var currentPathCliSiTef = Path.Combine(Directory.GetCurrentDirectory(), "CliSitef.ini");

            if (File.Exists(currentPathCliSiTef))
            {
                _iniFilesHelper.LoadIniFile(currentPathCliSiTef);
                ValidatesIntegrityCliSiTefIni();
            }
        }

        /// <summary>
        /// Only adds entries that are missing and never changes a value already present. It works
        /// on the file LoadCliSiTefIni has just loaded.
        /// </summary>
        private void ValidatesIntegrityCliSiTefIni()
        {
            // Every expected section and key is created, with an empty value, when it is missing.
            // The file is saved after each addition.
            foreach (var item in _listOfBasicIniTags)
            {
                if (_iniFilesHelper.FindSection(item.Key))
                {
                    if (!_iniFilesHelper.FindKey(item.Key, item.Value.ToString()))
                    {
                        _iniFilesHelper.AddKeys(item.Key, item.Value.ToString(), "");
                        _iniFilesHelper.SaveIniFile();
                    }
                }
                else
                {
                    _iniFilesHelper.AddSection(item.Key);
                    _iniFilesHelper.AddKeys(item.Key, item.Value.ToString(), "");
                    _iniFilesHelper.SaveIniFile();
                }
            }
        }

        /// <summary>
        /// Calls have to come in pairs: each true pushes the old folder and each false pops it, so
        /// a false with no earlier true throws on the empty stack. The current directory belongs to
        /// the whole process, so every other thread sees the switch as well.
        /// </summary>
        public static void FoldersStructure(bool useDllPath)
        {
            // Each call into the library runs in the configured BaseDirectory, and returns to the
            // folder that was current before; calls made during a transaction nest.
            if (useDllPath)
            {
                // A null _bestLibraryPath, before ConfigureTef has run, makes SetCurrentDirectory
                // throw after this push, which leaves the pushed entry on the stack.
                _previousPaths.Push(Directory.GetCurrentDirectory());
                Directory.SetCurrentDirectory(_bestLibraryPath);
            }
            else
            {
                Directory.SetCurrentDirectory(_previousPaths.Pop());
            }
        }

        /// <summary>
        /// Starts a new transaction record and runs function 110 with no amount, the current time,
        /// an empty operator and {TipoTratamento=4}. The order code is the only input from the
        /// caller.
        /// </summary>
        public async Task<PaymentResult> ManagementMenuTransactions(string operationOrderCode)
        {
            var taxDateTime = DateTime.Now;
            CurrentSubmenu = 0;

            _transactions = new PaymentTransaction { Pending = new PaymentTransaction.PendingData() };

            return await ExecuteSiTefTransaction(110, true, 0m, operationOrderCode, taxDateTime, "", "{TipoTratamento=4}");
        }

        /// <summary>
        /// Runs function 0 with the given amount on a new record. AmountPaid is not updated, so if
        /// field 34 is requested during this run, the answer is the amount of the last
        /// StartFunction.
        /// </summary>
        public async Task<PaymentResult> ManagementMenuCardTransactions(string operationOrderCode, decimal amountValue)
        {
            var taxDateTime = DateTime.Now;
            CurrentSubmenu = 0;

            _transactions = new PaymentTransaction { Pending = new PaymentTransaction.PendingData() };

            return await ExecuteSiTefTransaction(0, true, amountValue, operationOrderCode, taxDateTime, "", "{TipoTratamento=4}");
        }

        /// <summary>
        /// Maps the payment type to a library function number and runs it. The record from before
        /// is kept and only its operator, receipts and texts are reset, so other fields stay until
        /// the library sends new values.
        /// </summary>
        public async Task<PaymentResult> StartFunction(PaymentType paymentType,
                                                       decimal value,
                                                       string operationOrderCode,
                                                       DateTime taxDateTime,
                                                       string operatorId,
                                                       string additionalParameters,
                                                       bool finishProcess)
        {
            var function = 0;

            // Types not listed leave function 0. Credit and the fiscal consult use an enum value
            // cast to int; the others use fixed numbers.
            switch (paymentType)
            {
                case PaymentType.Credit: function = (int)PaymentType.Credit; break;
                case PaymentType.Debit: function = 3; break;
                case PaymentType.Pix: function = 4; break;
                case PaymentType.PixRefund: function = 130; break;
                case PaymentType.ConsultFiscalTax: function = (int)PaymentType.Consult; break;
                case PaymentType.PixFullCancel: function = 211; break;
                case PaymentType.PixPartialCancel: function = 210; break;
            }

            // Kept for later answers: field 34 sends it as the default amount, and field 105
            // copies it into InformedValue.
            AmountPaid = value;

            _transactions.Operator = operatorId;
            _transactions.BillOfSaleClientCopy = "";
            _transactions.BillOfSaleStoreCopy = "";
            _transactions.TextByClient = "";
            _transactions.TextByStore = "";
            CurrentSubmenu = 0;

            return await ExecuteSiTefTransaction(function, finishProcess, value, operationOrderCode, taxDateTime, operatorId, additionalParameters);
        }

        /// <summary>
        /// Confirms or undoes a sale that ExecuteSiTefTransaction left pending because
        /// finishProcess was false. A 0 return keeps the code-1 result from CheckDlls; any other
        /// return is mapped with the continue table.
        /// </summary>
        public Task<PaymentResult> FinalizeTransaction(bool isCancel, string operationOrderCode, DateTime taxDateTime)
        {
            PaymentResult result = new PaymentResult();

            string publicTaxDate = null;
            string publicTaxTime = null;

            try
            {
                FoldersStructure(true);
                result = CheckDlls();

                if (result.ReturnMessage.Code == 1)
                {
                    _stringHelper.DateTimeStringFormat(taxDateTime, out publicTaxDate, out publicTaxTime);

                    var taxDateBytes = System.Text.Encoding.ASCII.GetBytes(publicTaxDate);
                    var taxTimeBytes = System.Text.Encoding.ASCII.GetBytes(publicTaxTime);
                    var operationOrderBytes = System.Text.Encoding.ASCII.GetBytes(operationOrderCode);

                    // Here 1 confirms the pending transaction and 0 undoes it.
                    var returnMethodExecution = CliSiTef32I.FinalizaFuncaoSiTefInterativo((short)(isCancel ? 0 : 1),
                                                                                          operationOrderBytes,
                                                                                          taxDateBytes,
                                                                                          taxTimeBytes,
                                                                                          System.Text.Encoding.ASCII.GetBytes("\0"));
                    // A missing library returns 28 before this point and the library is not
                    // called.
                    if (returnMethodExecution != 0)
                        result.ReturnMessage = result.MessageReturnFromCode(GetErrorCodeFromSiTefStep("tefcontinuefunction", returnMethodExecution));
                }
            }
            catch (Exception ex)
            {
                result.ReturnMessage = result.MessageReturnFromCode(2, ex.Message);
            }

            FoldersStructure(false);
            return Task.FromResult(result);
        }

        /// <summary>
        /// Sends one continue call with -1 and handles the command it returns through
        /// ProcessCommands, so a question command can still block and wait for an answer. Nothing
        /// is repeated afterwards, no result is returned, and exceptions are swallowed.
        /// </summary>
        public async Task ReversePayment()
        {
            FoldersStructure(true);

            var buffer = new byte[20000];

            try
            {
                // The -1 sent to the continue call asks the library to abort the pending
                // interaction, and its last command is still handled.
                var resultContinueTransaction = CliSiTef32I.ContinuaFuncaoSiTefInterativo(out var returnCommand,
                                                                                          out var returnFieldType,
                                                                                          out var returnMinSize,
                                                                                          out var returnMaxSize,
                                                                                          buffer,
                                                                                          20000,
                                                                                          -1);

                // Only returns 10000 and 0 lead to a command being handled; any other return is
                // dropped.
                if (resultContinueTransaction == 10000 || resultContinueTransaction == 0)
                {
                    await ProcessCommands(returnCommand,
                                          resultContinueTransaction,
                                          returnFieldType,
                                          returnMinSize, 
                                          returnMaxSize,
                                          buffer);
                }
            }
            catch (Exception)
            {
            }

            FoldersStructure(false);
        }

        /// <summary>
        /// Runs the Consult function with no amount, "/0" as operator and parameters, and
        /// finishProcess true.
        /// </summary>
        public async Task<PaymentResult> ConsulTaxDocument(string operationOrderCode, DateTime taxDateTime)
        {
            return await ExecuteSiTefTransaction((int)PaymentType.Consult, true, 0m, operationOrderCode, taxDateTime, "/0", "/0");
        }

        /// <summary>
        /// Runs function 772 on a new transaction record with no amount or order code and
        /// {TipoTratamento=4}.
        /// </summary>
        public async Task<PaymentResult> LoadPinPadTables()
        {
            var taxDateTime = DateTime.Now;

            _transactions = new PaymentTransaction { Pending = new PaymentTransaction.PendingData() };

            return await ExecuteSiTefTransaction(772, true, 0m, "", taxDateTime, "", "{TipoTratamento=4}");
        }

        /// <summary>
        /// Writes a message to the pin pad display and logs it when debugging is on. The exact text
        /// "Retire o cartao da leitora" is never written, and neither is any message whose first 32
        /// characters contain "senha" in any case; both still report code 1. Inside a transaction,
        /// its folder switch nests inside the outer one.
        /// </summary>
        public Task<PaymentResult> WritePinPadMessage(string message)
        {
            PaymentResult result = new PaymentResult();

            try
            {
                FoldersStructure(true);
                result = CheckDlls();

                if (result.ReturnMessage.Code == 1)
                {
                    // dumpTef.txt is written in the base folder, which is the current directory
                    // here.
                    if (PaymentsTefConfiguration.DebugPaymentsTef)
                    {
                        RecordEvent(message, true);
                    }

                    var messageBuffer = System.Text.Encoding.ASCII.GetBytes(_stringHelper.NormalizeAccentedChars(message));

                    // The card-removal message is handled apart from the rest. Other messages are
                    // cut to the 32-character pin pad display.
                    if (message != "Retire o cartao da leitora")
                    {
                        if (message.Length > 32)
                        {
                            message = message.Substring(0, 32);
                        }

                        // The test uses the message after it was cut to 32 characters, so "senha"
                        // further along in a longer message does not stop the write.
                        if (!message.ToLower().Contains("senha"))
                        {
                            CliSiTef32I.EscreveMensagemPinPad(messageBuffer);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result.ReturnMessage = result.MessageReturnFromCode(2, ex.Message);
            }

            FoldersStructure(false);
            return Task.FromResult(result);
        }

        /// <summary>
        /// Turns the pin pad information block into a PinPadConfiguration. Ids 1 to 6 fill the six
        /// properties, and any other id is read and skipped. UTF-8 decoding is used, so the lengths
        /// count characters, not bytes.
        /// </summary>
        private static PinPadConfiguration FillInfoData(byte[] bufferInfo)
        {
            var result = new PinPadConfiguration();

            try
            {
                // The layout is a repeated 2-digit id, a 3-digit length, then that many
                // characters. For example, "01005ABCDE" sets Manufacturer to "ABCDE". Zero bytes
                // are removed first, and any malformed data returns null instead of a partial
                // result.
                var infoData = System.Text.Encoding.UTF8.GetString(bufferInfo).Replace("\0", "");

                if (!string.IsNullOrEmpty(infoData))
                {
                    while (!string.IsNullOrEmpty(infoData))
                    {
                        var idField = short.Parse(infoData.Substring(0, 2));
                        infoData = infoData.Remove(0, 2);

                        var sizeField = short.Parse(infoData.Substring(0, 3));
                        infoData = infoData.Remove(0, 3);

                        var fieldContent = infoData.Substring(0, sizeField);
                        infoData = infoData.Remove(0, sizeField);

                        switch (idField)
                        {
                            case 1: result.Manufacturer = fieldContent; break;
                            case 2: result.Model = fieldContent; break;
                            case 3: result.Firmware = fieldContent; break;
                            case 4: result.SpecificVersion = fieldContent; break;
                            case 5: result.AppliedVersion = fieldContent; break;
                            case 6: result.SerialNumber = fieldContent; break;
                        }
                    }
                }
            }
            catch
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// Collects one field typed on the pin pad. ByteInputData.FieldType669Bytes builds the
        /// request, ObtemDadoPinPadDiretoEx runs it with an empty access key and identifier, and
        /// ConvertByteArrayToFieldType670 splits the reply into InputValueFromPinPad. The library
        /// file is not checked first.
        /// </summary>
        public Task<PaymentResult> RequestUserData(string title,
                                                   string confirmationMessage,
                                                   int minNumberCharacters,
                                                   int maxNumberCharacters,
                                                   string maskForAnswer)
        {

            var result = new PaymentResult();
            var accessKey = System.Text.Encoding.ASCII.GetBytes("");
            var identifier = System.Text.Encoding.ASCII.GetBytes("");
            var buffer = new byte[20000];
            
            // Reset before the call, so any failure leaves an empty list rather than the previous
            // values.
            InputValueFromPinPad = new List<string>();

            try
            {
                FoldersStructure(true);

                // The pin pad input length is kept between 1 and 12, and the mask is cut to the
                // maximum length.
                minNumberCharacters = minNumberCharacters < 1 ? 1 : minNumberCharacters;
                // The minimum is only raised to at least 1 and is not compared with the maximum.
                // For example, 15 and 20 are sent as 15 and 12.
                maxNumberCharacters = maxNumberCharacters < 1 ? 1 : maxNumberCharacters;
                maxNumberCharacters = maxNumberCharacters > 12 ? 12 : maxNumberCharacters;
                title = title ?? "";
                confirmationMessage = confirmationMessage ?? "";
                // A null mask stays null. A mask of 20 'x' with a maximum of 12 is cut to 12 'x'.
                maskForAnswer = maskForAnswer?.Length > maxNumberCharacters ? maskForAnswer.Substring(0, maxNumberCharacters) : maskForAnswer;

                var pinPadData = new ByteInputData()
                {
                    FieldsQuantity = 1,
                    FieldMinSize = minNumberCharacters,
                    FieldMaxSize = maxNumberCharacters,
                    MessageAboutDataCollect = title,
                    ConfirmationMessage = confirmationMessage,
                    CharactersMask = maskForAnswer,
                    CharacterFlagOfMask = "|"
                };

                // The field count, sizes, texts, mask and the '|' mask flag above are all packed
                // into this one request buffer.
                var bufferData = pinPadData.FieldType669Bytes();

                var returnExecution = CliSiTef32I.ObtemDadoPinPadDiretoEx(accessKey, identifier, bufferData, buffer);

                if (returnExecution == 0)
                {
                    // Fields are decoded only on a 0 return. Otherwise InputValueFromPinPad stays
                    // as the empty list set above.
                    InputValueFromPinPad = ConvertByteArrayToFieldType670(buffer);
                    result.ReturnMessage = result.MessageReturnFromCode(1);
                }
                else
                {
                    result.ReturnMessage = result.MessageReturnFromCode(GetErrorCodeFromSiTefStep("tefcontinuefunction", returnExecution));
                }
            }
            catch (Exception ex)
            {
                result.ReturnMessage = result.MessageReturnFromCode(2, ex.Message);
            }

            FoldersStructure(false);
            return Task.FromResult(result);
        }
        
        /// <summary>
        /// Runs one library function through its whole command dialog. IniciaFuncaoSiTefInterativo
        /// starts it; each 10000 return then leads to one continue call, one ProcessCommands and
        /// one choice of what to send next, until a final return arrives. A final -43 can restart
        /// the whole cycle. The outcome sets _transactions.Approved and one result code: 1, a
        /// mapped error, 0 for a pin pad error, -22, -23 or -222.
        /// </summary>
        private async Task<PaymentResult> ExecuteSiTefTransaction(int function,
                                                                  bool finishProcess = false,
                                                                  decimal transactionAmount = 0,
                                                                  string operationOrderCode = "",
                                                                  DateTime? taxDateTime = null,
                                                                  string operatorId = "/0",
                                                                  string additionalParameters = "/0")
        {
            // Pushed outside the try; the pop after the catch runs on both the normal and the
            // exception path.
            FoldersStructure(true);

            var result = new PaymentResult();
            // 20000 bytes, the same size that is passed to every continue call and used for each
            // ReturnBuffer.
            var buffer = new byte[20000];

            byte[] bufferPosValue;
            byte[] numberOrder;
            byte[] inputOperatorIdBytes;
            byte[] inputAdditionalParametersBytes;
            byte[] publicTaxDateBytes;
            byte[] publicTaxTimeBytes;

            string publicTaxDate = null;
            string publicTaxTime = null;

            // A null date is replaced with the current time, and that time is used for the start
            // call and the optional confirmation.
            taxDateTime = taxDateTime ?? DateTime.Now;

            // All flags that steer the loop are reset here, so an interrupt or back request left
            // over from an earlier call cannot end this one.
            _interruptByPos = false;
            _currentAnsweredQuestion = null;
            _interruptByClient = false;
            _interruptByNoServerAvailable = false;
            _previousMenu = false;
            // The amount is formatted with two decimals in the library's form whatever the
            // current culture. For example, 1234.5 becomes "1234,50".
            bufferPosValue = System.Text.Encoding.ASCII.GetBytes(transactionAmount.ToString("0.00", AmountCulture));
            numberOrder = System.Text.Encoding.ASCII.GetBytes(operationOrderCode);

            _stringHelper.DateTimeStringFormat(taxDateTime.Value, out publicTaxDate, out publicTaxTime);

            publicTaxDateBytes = System.Text.Encoding.ASCII.GetBytes(publicTaxDate);
            publicTaxTimeBytes = System.Text.Encoding.ASCII.GetBytes(publicTaxTime);
            // The default "/0" is the two characters slash and zero, sent as ASCII text.
            inputOperatorIdBytes = System.Text.Encoding.ASCII.GetBytes(operatorId);
            inputAdditionalParametersBytes = System.Text.Encoding.ASCII.GetBytes(additionalParameters);

            // 0 for the first continue call. After that it is set from the back and interrupt
            // flags after each command.
            var commandBehavior = 0;
            // Reset for each transaction, so a pin pad error from an earlier run does not carry
            // over.
            _pinPadError = 0;

            try
            {
                int resultReturnMethodExecution;
                bool restartFunction;

                do
                {
                    // On a restart after -43, the same amount, order, date and parameters are sent
                    // again.
                    resultReturnMethodExecution = CliSiTef32I.IniciaFuncaoSiTefInterativo(function,
                                                                                          bufferPosValue,
                                                                                          numberOrder,
                                                                                          publicTaxDateBytes,
                                                                                          publicTaxTimeBytes,
                                                                                          inputOperatorIdBytes,
                                                                                          inputAdditionalParametersBytes);

                    // The library returns 10000 while it still has commands for the caller. Any
                    // other value ends the interactive loop, and that value is the final result of
                    // the function.
                    while (resultReturnMethodExecution == 10000)
                    {
                        // The command code, field type and size limits come back as out values,
                        // and buffer receives the command's data. The buffer passed in holds the
                        // answer to the previous command.
                        resultReturnMethodExecution = CliSiTef32I.ContinuaFuncaoSiTefInterativo(out var returnCommand,
                                                                                                out var returnFieldType,
                                                                                                out var returnMinSize,
                                                                                                out var returnMaxSize,
                                                                                                buffer,
                                                                                                20000,
                                                                                                commandBehavior);

                        PaymentResult resultProcess = new PaymentResult();

                        // A 0 return still carries a last command, which is handled here before
                        // the while condition ends the loop.
                        if (resultReturnMethodExecution == 10000 || resultReturnMethodExecution == 0)
                        {
                            resultProcess = await ProcessCommands(returnCommand,
                                                                  resultReturnMethodExecution,
                                                                  returnFieldType,
                                                                  returnMinSize,
                                                                  returnMaxSize,
                                                                  buffer);
                        }

                        // After a command is handled, the answer left in ReturnBuffer is copied
                        // into a new 20000-byte buffer, and that buffer is what the next continue
                        // call reads. When handling fails, the old buffer stays in place.
                        if (resultProcess.ReturnMessage.Code == 1)
                        {
                            buffer = StoreInfoToBuffer();
                        }

                        // The value set here is what the next ContinuaFuncaoSiTefInterativo call
                        // receives. 1 goes back to the previous menu or field, -1 aborts, and 0
                        // continues. Going back to the menu is checked first, so it wins over an
                        // interrupt, and an interrupt wins over going back one field.
                        if (_previousMenu)
                        {
                            commandBehavior = 1;
                            _previousMenu = false;
                        }
                        else
                        {
                            if (_interruptByPos || _interruptByClient || _interruptByNoServerAvailable)
                            {
                                commandBehavior = -1;
                            }
                            else
                            {
                                if (_previousField)
                                {
                                    commandBehavior = 1;
                                    _previousField = false;
                                }
                                else
                                {
                                    commandBehavior = 0;
                                }
                            }

                        }
                    }

                    // A -43 return counts as a stop by the operator only when the last answer was
                    // "N"; a stop for lack of server overrides both the operator and the client
                    // flag, so the result code becomes -222 instead of -22 or -23.
                    _interruptByPos = (_interruptByPos || resultReturnMethodExecution == -12 || (resultReturnMethodExecution == -43 && _currentAnsweredQuestion?.ToUpper() == "N")) && !_interruptByNoServerAvailable;
                    _interruptByClient = (_interruptByClient || resultReturnMethodExecution == -6) && !_interruptByNoServerAvailable;
                    // Copied on every pass, so the result shows the pin pad error of the last
                    // cycle.
                    result.PinPadError = _pinPadError;

                    if (!_interruptByClient && !_interruptByPos && !_interruptByNoServerAvailable)
                    {
                        if (_pinPadError == 0 && resultReturnMethodExecution == 0)
                        {
                            // The sale is confirmed here only when the caller asked for it.
                            // Otherwise the caller must confirm or undo it later through
                            // FinalizeTransaction.
                            if (finishProcess)
                                CliSiTef32I.FinalizaTransacaoSiTefInterativo(1, numberOrder, publicTaxDateBytes, publicTaxTimeBytes);

                            // Setting the code is overwritten right away by the full message built
                            // from the same code.
                            result.ReturnMessage.Code = 1;
                            result.ReturnMessage = result.MessageReturnFromCode(1);
                        }
                        else
                        {
                            result.ReturnMessage.Code = 0;
                            // A pin pad error gives the generic error, and a final return other
                            // than 0, such as a refusal, its own code.
                            result.ReturnMessage = _interruptByNoServerAvailable ? result.MessageReturnFromCode(-222) : result.MessageReturnFromCode(_pinPadError != 0 ? 0 : GetErrorCodeFromSiTefStep("tefcontinuefunction", resultReturnMethodExecution));
                        }
                    }
                    else
                    {
                        result.ReturnMessage.Code = _interruptByClient ? -22 : _interruptByNoServerAvailable ? -222 : -23;
                        result.ReturnMessage = result.MessageReturnFromCode(result.ReturnMessage.Code);

                        // The same text is shown on the pin pad. WritePinPadMessage nests its own
                        // folder switch inside this one.
                        await WritePinPadMessage(result.ReturnMessage.Message);
                    }

                    if (PaymentsTefConfiguration.DebugPaymentsTef)
                    {
                        // Logged after each cycle, including cycles that go on to restart.
                        RecordEvent($"PinPad Error = {_pinPadError}", true);
                    }

                    // Cleared after the -43 test above has used it, so a restarted cycle begins
                    // with no answer.
                    _currentAnsweredQuestion = null;
                    // The whole IniciaFuncaoSiTefInterativo cycle runs again only on a -43 return
                    // when nobody interrupted and the last field was not 5013. This lets the
                    // library ask again from scratch instead of ending the sale.
                    restartFunction = resultReturnMethodExecution == -43 && !_interruptByClient && !_interruptByPos && !_cancelConfirmEvent;

                } while (restartFunction);

                // A sale counts as approved only when the last return was 0 and no pin pad error
                // was recorded, even if the loop ended without an interrupt.
                _transactions.Approved = _pinPadError == 0 && resultReturnMethodExecution == 0;

                // These flags are cleared on the way out. _interruptByNoServerAvailable and
                // _previousField are left as they are.
                _currentAnsweredQuestion = null;
                _interruptByClient = false;
                _interruptByPos = false;
                _previousMenu = false;
            }
            catch (Exception ex)
            {
                // On an exception the result is code 2 and Approved is left as it was.
                result.PinPadError = _pinPadError;
                result.ReturnMessage = result.MessageReturnFromCode(2, ex.Message);

                _currentAnsweredQuestion = null;
                _interruptByClient = false;
                _interruptByPos = false;
                _previousMenu = false;
            }

            FoldersStructure(false);
            return result;
        }

        /// <summary>
        /// Reacts to one library command: it shows messages to the operator or on the pin pad, asks
        /// questions through the configuration callbacks, waits for the answers and leaves the
        /// reply in ReturnBuffer. Commands with no case get the all-zero reply and code 1. Any
        /// handler that waits keeps the whole continue loop blocked until SendAnswerToQuestion is
        /// called.
        /// </summary>
        private async Task<PaymentResult> ProcessCommands(int command, int resultContinueTransaction, int returnFieldType, int returnMinSize, int returnMaxSize, byte[] buffer)
        {
            var result = new PaymentResult();
            // The answer buffer is cleared before each command. A command that writes no answer
            // therefore sends back 20000 zero bytes.
            ReturnBuffer = new byte[20000];

            // Transaction data must be stored before the switch, because the handlers below read
            // TextByStore and TextByClient as set from this same buffer.
            StoreTransactionInfo(returnFieldType, resultContinueTransaction, buffer);
            // Field type 5013 marks a cancellation confirmation. It decides how a "S" answer is
            // read below and whether a -43 return restarts the function.
            _cancelConfirmEvent = returnFieldType == 5013;

            try
            {
                switch (command)
                {
                    // Command -1 puts the client text on the pin pad.
                    case -1:
                        {
                            await WritePinPadMessage(_transactions.TextByClient);
                            break;
                        }
                    // Command 0 shows the store text to the operator when it is not empty. When
                    // that text contains "reimpressao", each saved receipt that is not empty goes
                    // to RePrintBillTef, store copy first.
                    case 0:
                        {
                            if (_transactions.TextByStore != "")
                            {
                                await SendInfoToOperator();
                                if (!string.IsNullOrEmpty(_transactions.TextByStore) && _transactions.TextByStore.ToLower().Contains("reimpressao"))
                                {
                                    if (!string.IsNullOrEmpty(_transactions.BillOfSaleStoreCopy))
                                        PaymentsTefConfiguration.RePrintBillTef(_transactions.BillOfSaleStoreCopy);

                                    if (!string.IsNullOrEmpty(_transactions.BillOfSaleClientCopy))
                                        PaymentsTefConfiguration.RePrintBillTef(_transactions.BillOfSaleClientCopy);
                                }
                            }
                            break;
                        }
                    // Command 1 shows the store text to the operator only, and is subject to the
                    // repeat check in SendInfoToOperator.
                    case 1:
                        {
                            await SendInfoToOperator();
                            break;
                        }
                    // Command 2 shows the client text on the pin pad only.
                    case 2:
                        {
                            await WritePinPadMessage(_transactions.TextByClient);
                            break;
                        }
                    // Command 3 shows the store text to the operator and then the client text on
                    // the pin pad.
                    case 3:
                        {
                            await SendInfoToOperator();
                            await WritePinPadMessage(_transactions.TextByClient);
                            break;
                        }
                    // The client text becomes the title that the next command-21 menu passes to
                    // OptionsMenuTef and uses for its depth count.
                    case 4: { _menuTitle = _transactions.TextByClient; break; }
                    // An empty message is written to the pin pad.
                    case 12: { await WritePinPadMessage(""); break; }
                    case 13:
                        {
                            // Command 13 counts as a client stop only when the last yes/no
                            // question shown to the operator talked about cancelling or card
                            // removal.
                            _interruptByClient =
                                OldMessageToOperator != null && (OldMessageToOperator.ToLower().Contains("cancelamento") ||
                                                                 OldMessageToOperator.ToLower().Contains("cancelado") ||
                                                                 OldMessageToOperator.ToLower().Contains("retire"));

                            await SendInfoToOperator();
                            await WritePinPadMessage("");

                            break;
                        }
                    // With the title cleared, later menus no longer change CurrentSubmenu.
                    case 14: { _menuTitle = ""; break; }
                    case 20:
                        {
                            // The question text also becomes OldMessageToOperator, so a later
                            // SendInfoToOperator with the same text counts as a repeat and is
                            // dropped.
                            if (PaymentsTefConfiguration.GetFieldTefYesOrNo != null)
                            {
                                OldMessageToOperator = _transactions.TextByStore;
                                _currentAnsweredQuestion = null;
                                PaymentsTefConfiguration.GetFieldTefYesOrNo(_transactions.TextByStore);

                                if (_transactions.TextByStore.ToLower().Contains("retire"))
                                {
                                    _currentAnsweredQuestion = null;
                                }

                                // This blocks until SendAnswerToQuestion supplies a non-empty
                                // answer. Without a yes/no handler, the answer is taken as "S"
                                // with no wait.
                                await WaitTaskReturn(ConditionReturnWaitTask);
                            }
                            else
                            {
                                // With no yes/no handler set, the answer is always taken as yes.
                                _currentAnsweredQuestion = "S";
                            }

                            // A yes answer goes back as "0" and any other answer as "1". A missing
                            // answer is therefore treated as no.
                            if (_currentAnsweredQuestion?.ToUpper() == "S")
                                ReturnYesToBuffer();
                            else
                                ReturnNoToBuffer();

                            // A yes to a 5013 cancellation confirmation stops the transaction as a
                            // client interrupt. The assignment also clears a client flag that was
                            // set earlier.
                            _interruptByClient = _cancelConfirmEvent && _currentAnsweredQuestion?.ToUpper() == "S";
                            // The POS interrupt is set only for a plain message field that
                            // mentions the server and was answered no.
                            _interruptByPos = returnFieldType == -1 && _currentAnsweredQuestion?.ToUpper() == "N" && _transactions.TextByStore.ToUpper().Contains("SERVIDOR");

                            break;
                        }
                    case 21:
                        {
                            string chosenOption;

                            // A menu is shown only while the library is still in the interactive
                            // state (10000). Otherwise the code answers with ESC ("\x1b"), which
                            // counts as backing out.
                            if (resultContinueTransaction == 10000)
                            {
                                _currentAnsweredQuestion = null;
                                // The callback receives the current menu title and the option text
                                // sent by the library. The answer comes back through
                                // SendAnswerToQuestion.
                                PaymentsTefConfiguration.OptionsMenuTef(_menuTitle, _transactions.TextByStore);

                                await WaitTaskReturn(ConditionReturnWaitTask);

                                chosenOption = !string.IsNullOrEmpty(_currentAnsweredQuestion) ?
                                                _currentAnsweredQuestion :
                                                "";
                            }
                            else
                            {
                                // Sending ESC tells the library that the menu was left without a
                                // choice.
                                chosenOption = "\x1b";
                            }

                            // CurrentSubmenu tracks depth only for titled menus. It drops on ESC
                            // and rises on any other choice, including an empty one, and it has no
                            // lower bound, so it can go below zero.
                            if (chosenOption == "\x1b" && !string.IsNullOrEmpty(_menuTitle))
                            {
                                CurrentSubmenu--;
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(_menuTitle))
                                {
                                    CurrentSubmenu++;
                                }
                            }

                            // For example, choosing "2" sends "2" followed by 19999 zero bytes,
                            // and ESC is sent the same way.
                            ReturnOptionToBuffer(chosenOption);

                            break;
                        }
                    case 22:
                        {
                            // The server status text decides availability. "sem conexao servidor"
                            // also turns on the no-server interrupt that ends the loop with code
                            // -222.
                            if (_transactions.TextByStore.ToLower().Contains("sem conexao servidor"))
                            {
                                IsTefServerAvailable = false;
                                _interruptByNoServerAvailable = true;
                                await SendInfoToOperator();
                            }
                            else if (_transactions.TextByStore.ToLower().Contains("servidor ativo"))
                            {
                                IsTefServerAvailable = true;
                                await SendInfoToOperator();
                            }
                            else
                            {
                                // An empty message is skipped without asking the operator to
                                // confirm it.
                                if (string.IsNullOrEmpty(_transactions.TextByStore)) break;

                                // A card-invalid message stops the transaction without asking the
                                // operator to confirm it.
                                if (_transactions.TextByStore.ToLower().Contains("cartao invalido"))
                                {
                                    _interruptByClient = true;
                                    break;
                                }

                                // Blocks until the operator acknowledges through
                                // SendAnswerToQuestion.
                                await SendInfoToOperatorWithAcknowledge();
                                if (_transactions.TextByStore.ToLower().Contains("data invalida"))
                                {
                                    // An invalid-date message is confirmed twice: first as sent,
                                    // then with the cancellation note added, and after that the
                                    // client interrupt ends the transaction.
                                    _transactions.TextByStore += ", Operação cancelada!";
                                    await SendInfoToOperatorWithAcknowledge();
                                    _interruptByClient = true;
                                }
                            }

                            break;
                        }
                        
                    case 23:
                        {
                            // Command 23 aborts whenever it carries a field type. The flag is
                            // never cleared here once it is set.
                            _interruptByClient = _interruptByClient || returnFieldType != -1;
                            break;
                        }
                    case 34:
                        {
                            // Field 504 always gets zero. Fields 146 and 149 ask the operator, and
                            // any other field gets the amount given to StartFunction.
                            if (returnFieldType == 504)
                            {
                                // The zero is sent in the library's form, as "0,00".
                                ReturnValueToBuffer(0.00m.ToString("0.00", AmountCulture));
                            }
                            else if (returnFieldType == 146)
                            {
                                _currentAnsweredQuestion = null;

                                PaymentsTefConfiguration.GetFieldTef("Valor da Transação");
                                await WaitTaskReturn(ConditionReturnWaitTask);

                                // The typed value goes through decimal.Parse in the current
                                // culture, so non-numeric text throws. That exception is rethrown
                                // from the catch below and ends the transaction through the
                                // caller's catch.
                                if (_currentAnsweredQuestion != null)
                                    ReturnValueToBuffer(decimal.Parse(_currentAnsweredQuestion).ToString("0.00", AmountCulture));
                            }
                            else if (returnFieldType == 149)
                            {
                                _currentAnsweredQuestion = null;

                                PaymentsTefConfiguration.GetFieldTef(_transactions.TextByStore);
                                await WaitTaskReturn(ConditionReturnWaitTask);

                                if (_currentAnsweredQuestion != null)
                                    ReturnValueToBuffer(decimal.Parse(_currentAnsweredQuestion).ToString("0.00", AmountCulture));
                            }
                            else
                            {
                                // For example, an AmountPaid of 150.5 is sent as "150,50".
                                ReturnValueToBuffer(AmountPaid.ToString("0.00", AmountCulture));
                            }

                            break;
                        }
                    case 30:
                        {
                            if (returnFieldType == -1 || returnFieldType == 500 || returnFieldType == 505 ||
                                returnFieldType == 514 || returnFieldType == 515 ||
                                returnFieldType == 516) //PERGUNTAS DIVERSAS
                            {
                                _currentAnsweredQuestion = null;
                                PaymentsTefConfiguration.GetFieldTef(_transactions.TextByStore);

                                await WaitTaskReturn(ConditionReturnWaitTask);

                                // The wait only ends on a non-empty answer, and the text is sent
                                // back exactly as typed.
                                ReturnValueToBuffer(_currentAnsweredQuestion);
                                
                                // Answers to 514 and 516 are kept afterwards. Clearing them would
                                // let the next wait start at once only if a new answer arrives,
                                // while keeping them lets the next wait end right away.
                                if (returnFieldType != 514 && returnFieldType != 516)
                                    _currentAnsweredQuestion = null;
                            }
                            else if (returnFieldType == 512) //NÚMERO CARTÃO DE CRÉDITO
                            {
                                // Fields 512, 513 and 1002 differ only in the fixed prompt given
                                // to GetFieldTef; each sends the typed text back unchanged.
                                _currentAnsweredQuestion = null;
                                PaymentsTefConfiguration.GetFieldTef("Digite o número do Cartão");

                                await WaitTaskReturn(ConditionReturnWaitTask);

                                ReturnValueToBuffer(_currentAnsweredQuestion);
                            }
                            else if (returnFieldType == 513) //DATA
                            {
                                _currentAnsweredQuestion = null;
                                PaymentsTefConfiguration.GetFieldTef("Data de Vencimento do Cartão");

                                await WaitTaskReturn(ConditionReturnWaitTask);

                                ReturnValueToBuffer(_currentAnsweredQuestion);
                            }
                            else if (returnFieldType == 1002) //DATA CARTÃO
                            {
                                _currentAnsweredQuestion = null;

                                PaymentsTefConfiguration.GetFieldTef("Digite a validade do Cartão");
                                await WaitTaskReturn(ConditionReturnWaitTask);

                                ReturnValueToBuffer(_currentAnsweredQuestion);
                            }
                            else if (returnFieldType == 1190) //RECUPERAR cartao
                            {
                                // This prompt replaces TextByStore so that SendInfoToOperator
                                // shows it. The digits themselves are then read on the pin pad by
                                // RequestUserData, which nests its own folder switch.
                                _transactions.TextByStore = "Digite os últimos 4 digitos do cartão.";
                                await SendInfoToOperator();

                                // The mask is as long as the largest size the library allows.
                                // RequestUserData cuts it to 12 characters at most.
                                var resultGetData =
                                    await RequestUserData("Ultimos 4 digitos",
                                                          "Conferindo",
                                                          returnMinSize,
                                                          returnMaxSize,
                                                          new string('x',returnMaxSize));

                                // Only a code-1 read that returned at least one field replaces the
                                // reply. Otherwise the reply is whatever StoreTransactionInfo left
                                // in ReturnBuffer for field 1190, or all zeros.
                                if (resultGetData.ReturnMessage.Code == 1)
                                {
                                    if (InputValueFromPinPad.Count != 0)
                                    {
                                        ReturnValueToBuffer(InputValueFromPinPad[0]);
                                    }
                                }
                            }

                            break;
                        }
                    #region RETORNO DE COMPROVANTES INTEGRADOS
                    // These commands get the all-zero reply. Receipt text is taken from fields 121
                    // and 122 in StoreTransactionInfo instead.
                    case 40: //APRESENTA COMPROVANTE COMPLETO (CONTROLE DELEGADO)
                    case 41: //IMPRESSAO COMPROVANTE COMPLETO
                    case 42: //APRESENTA COMPROVANTE CLIENTE
                    case 43: //IMPRESSAO COMPROVANTE CLIENTE
                    case 44: //APRESENTA COMPROVANTE ESTABELECIMENTO
                    case 45: //IMPRESSAO COMPROVANTE ESTABELECIMENTO
                        {
                            break;
                        }
                        #endregion
                }

                // Every command that gets here without an exception reports code 1, which lets
                // ExecuteSiTefTransaction copy ReturnBuffer into the next continue buffer.
                result.ReturnMessage.Code = 1;
                result.ReturnMessage = result.MessageReturnFromCode(1);
            }
            catch (Exception ex)
            {
                result.ReturnMessage = result.MessageReturnFromCode(2, ex.Message);
                // The exception is rethrown, so the result set just above never reaches the
                // caller.
                throw;
            }

            return result;
        }

        /// <summary>
        /// Returns a separate 20000-byte copy of ReturnBuffer. A null ReturnBuffer throws inside
        /// the try and gives an all-zero copy.
        /// </summary>
        private byte[] StoreInfoToBuffer()
        {
            var bufferCopy = new byte[20000];

            try
            {
                if (ReturnBuffer.Length != 0)
                {
                    for (var i = 0; i <= ReturnBuffer.Length - 1; i++)
                    {
                        bufferCopy[i] = ReturnBuffer[i];
                    }
                }
            }
            catch { }

            return bufferCopy;
        }

        /// <summary>
        /// Maps the two characters from field 100: "01" gives Credit, "02" Debit and "03" Pix. "99"
        /// also gives TefAdministratation.
        /// </summary>
        private PaymentType PaymentOptionIdentification(string message)
        {
            switch (message)
            {
                case "01": return PaymentType.Credit;
                case "02": return PaymentType.Debit;
                case "03": return PaymentType.Pix;
                case "99": return PaymentType.TefAdministratation;
                default: return PaymentType.TefAdministratation;
            }
        }

        /// <summary>
        /// Stores the data that came with one field type in _transactions or in the flags, before
        /// the command is handled. Most fields are read through ExtractTerminator; fields 100, 148
        /// and 4029 use the raw text. Any exception resets the record and is rethrown to
        /// ProcessCommands.
        /// </summary>
        private void StoreTransactionInfo(int fieldType, int resultContinueTransaction, byte[] information)
        {
            try
            {
                // The raw text covers the whole buffer, trailing zero characters included.
                var informationText = System.Text.Encoding.UTF8.GetString(information);

                // Field types 5000 and up are events. They replace the operator text with a fixed
                // description and clear the client text; an unknown code leaves an empty
                // description.
                if (fieldType >= 5000)
                {
                    _transactions.TextByStore = GetEventDescription(fieldType);
                    _transactions.TextByClient = "";
                }

                // Runs for every field type. Event types 5000 and up have no case below, so only
                // the description set above applies to them.
                switch (fieldType)
                {
                    case -1:
                        {
                            _transactions.TextByStore = _stringHelper.ExtractTerminator(information);
                            _transactions.TextByClient = _stringHelper.ExtractTerminator(information);

                            // Any positive return below 10000 for a plain message field means the
                            // authorizer refused the sale, and that text replaces whatever the
                            // library sent.
                            if (resultContinueTransaction > 0 && resultContinueTransaction < 10000)
                            {
                                _transactions.TextByStore = "Transação Negada pelo Autorizador";
                                _transactions.TextByClient = "Transação Negada pelo Autorizador";
                            }

                            // A missing answer counts as "N" from here on. This also affects the
                            // -43 check in ExecuteSiTefTransaction.
                            _currentAnsweredQuestion = _currentAnsweredQuestion ?? "N";
                            if ((_transactions.TextByClient?.ToUpper().Contains("ERRO PINPAD") ?? false) 
                                 && _currentAnsweredQuestion.ToUpper() != "N" 
                                 && _cancelConfirmEvent)

                            {
                                // The error is read from the first two characters. A text that
                                // does not start with two digits throws and lands in the catch,
                                // which ends the transaction.
                                _pinPadError = int.Parse(_transactions.TextByClient.Substring(0, 2));
                            }

                            break;
                        }
                    // Field 4 sets only the operator text. The client text keeps its earlier
                    // value.
                    case 4:
                        {
                            _transactions.TextByStore = _stringHelper.ExtractTerminator(information);
                            break;
                        }
                    case 15:
                        {
                            _transactions.TextByClient = _stringHelper.ExtractTerminator(information);
                            _transactions.TextByStore = _stringHelper.ExtractTerminator(information);
                            break;
                        }
                    // Fields 31, 27, 123 and 2090 are accepted, and nothing is stored for them.
                    case 31:
                        {
                            break;
                        }
                    case 0:
                        {
                            _transactions.TextByClient = _stringHelper.ExtractTerminator(information);
                            _transactions.TextByStore = _stringHelper.ExtractTerminator(information);
                            break;
                        }
                    case 27:
                        {
                            break;
                        }
                    case 56:
                        {
                            _transactions.TextByClient = _stringHelper.ExtractTerminator(information);
                            _transactions.TextByStore = _stringHelper.ExtractTerminator(information);
                            break;
                        }
                    case 100:
                        {
                            // The payment option comes from the first two characters of the raw
                            // buffer. Codes that are not listed fall back to TefAdministratation.
                            _transactions.PaymentOption = PaymentOptionIdentification(informationText.Substring(0, 2)).ToString();
                            break;
                        }

                    case 105:
                        {
                            // Indexes 0 to 2 are read whenever the array is not empty, so it is
                            // expected to hold at least three values.
                            if (InputPinPadValues != null && InputPinPadValues.Length != 0)
                            {
                                // Each value is formatted with two decimals in the current culture
                                // and parsed back, which rounds it. For example, 12.345 becomes
                                // 12.35.
                                _transactions.BoardingTax = decimal.Parse(InputPinPadValues[0].ToString("#,##0.00"));
                                _transactions.ServiceTax = decimal.Parse(InputPinPadValues[1].ToString("#,##0.00"));
                                _transactions.CashWithdrawalAmount = decimal.Parse(InputPinPadValues[2].ToString("#,##0.00"));
                            }

                            // Rounded the same way as the values above. Fields 137, 138 and 145
                            // can overwrite it later.
                            _transactions.InformedValue = decimal.Parse(AmountPaid.ToString("#,##0.00"));

                            // The timestamp must be exactly 14 digits in yyyyMMddHHmmss form. For
                            // example, "20240131153000" is read as 31/01 at 15:30:00.
                            _transactions.Date = DateTime.ParseExact(_stringHelper.ExtractTerminator(information),
                                "yyyyMMddHHmmss",
                                new CultureInfo("pt-BR"));

                            break;
                        }
                    case 120:
                        {
                            _transactions.BankCheckAuthentication = _stringHelper.ExtractTerminator(information);
                            break;
                        }
                    case 121:
                        {
                            _transactions.BillOfSaleClientCopy = _stringHelper.ExtractTerminator(information);
                            break;
                        }
                    case 122:
                        {
                            _transactions.BillOfSaleStoreCopy = _stringHelper.ExtractTerminator(information);
                            break;
                        }
                    case 123:
                        {
                            break;
                        }
                    case 131:
                        {
                            _transactions.Network = _stringHelper.ExtractTerminator(information);
                            break;
                        }
                    case 132:
                        {
                            _transactions.Administrator = _stringHelper.ExtractTerminator(information);
                            break;
                        }
                    case 133:
                        {
                            _transactions.TefUniqueSequentialNumber = _stringHelper.ExtractTerminator(information);
                            break;

                        }
                    case 134:
                        {
                            _transactions.HostUniqueSequentialNumber = _stringHelper.ExtractTerminator(information);
                            break;
                        }
                    // Fields 137, 138 and 145 all write InformedValue, parsed in the current
                    // culture, so the last one received wins. Text that does not parse resets the
                    // record.
                    case 137:
                        {
                            _transactions.InformedValue = decimal.Parse(_stringHelper.ExtractTerminator(information));
                            break;
                        }
                    case 138:
                        {
                            _transactions.InformedValue = decimal.Parse(_stringHelper.ExtractTerminator(information));
                            break;
                        }
                    case 145:
                        {
                            _transactions.InformedValue = decimal.Parse(_stringHelper.ExtractTerminator(information));
                            break;
                        }
                    case 146:
                        {
                            _transactions.TextByClient = _stringHelper.ExtractTerminator(information);
                            _transactions.TextByStore = _stringHelper.ExtractTerminator(information);
                            break;
                        }
                    case 148:
                        {
                            // The raw UTF-8 text here is parsed without removing the terminator.
                            // Trailing zero bytes make decimal.Parse fail, which sends control to
                            // the catch reset.
                            _transactions.PaymentAmountCieloRewards = decimal.Parse(informationText);
                            _transactions.PaymentAmountCieloRewards = decimal.Parse(_transactions.PaymentAmountCieloRewards.ToString("#,##0.00"));
                            break;
                        }
                    case 149:
                        {
                            _transactions.TextByStore = _stringHelper.ExtractTerminator(information);
                            break;
                        }
                    case 156:
                        {
                            _transactions.Administrator = _stringHelper.ExtractTerminator(information);
                            break;
                        }
                    case 160:
                        {
                            // Fields 160, 161, 163, 164, 211 and 1319 fill the Pending part as
                            // plain text, without parsing.
                            _transactions.Pending.CouponId = _stringHelper.ExtractTerminator(information);
                            break;
                        }
                    case 161:
                        {
                            _transactions.Pending.PaymentCouponId = _stringHelper.ExtractTerminator(information);
                            break;
                        }
                    case 163:
                        {
                            _transactions.Pending.TaxDate = _stringHelper.ExtractTerminator(information);
                            break;
                        }
                    case 164:
                        {
                            _transactions.Pending.TaxTime = _stringHelper.ExtractTerminator(information);
                            break;
                        }
                    // Overwrites the count stored by GetQuantityOfPendingTransactions in the
                    // record. A non-numeric value resets the record.
                    case 210:
                        {
                            _transactions.QuantityOfPendingTransactions = int.Parse(_stringHelper.ExtractTerminator(information));
                            break;
                        }
                    case 211:
                        {
                            _transactions.Pending.OriginalFunction = _stringHelper.ExtractTerminator(information);
                            break;
                        }
                    // Fields 500, 505, 514, 515 and 516 put the question text for command 30 into
                    // TextByStore and clear the client text.
                    case 500:
                        {
                            _transactions.TextByStore = _stringHelper.ExtractTerminator(information);
                            _transactions.TextByClient = "";
                            break;
                        }
                    case 505:
                        {
                            _transactions.TextByStore = _stringHelper.ExtractTerminator(information);
                            _transactions.TextByClient = "";
                            break;
                        }
                    case 514:
                        {
                            _transactions.TextByStore = _stringHelper.ExtractTerminator(information);
                            _transactions.TextByClient = "";
                            break;
                        }
                    case 515:
                        {
                            _transactions.TextByStore = _stringHelper.ExtractTerminator(information);
                            _transactions.TextByClient = "";
                            break;
                        }
                    case 516:
                        {
                            _transactions.TextByStore = _stringHelper.ExtractTerminator(information);
                            _transactions.TextByClient = "";
                            break;
                        }
                    case 1190:
                        {
                            TemporaryCardNumber = _stringHelper.ExtractTerminator(information);

                            if (TemporaryCardNumber != "")
                            {
                                // Only the last four digits are sent back. A number shorter than
                                // four characters throws and resets the transaction.
                                ReturnValueToBuffer(TemporaryCardNumber.Substring(TemporaryCardNumber.Length - 4));
                            }
                            break;
                        }
                    case 1319:
                        {
                            _transactions.Pending.OriginalTransactionAmount = _stringHelper.ExtractTerminator(information);
                            break;
                        }

                    case 2021:
                        {
                            // Only a non-empty value replaces the stored card number, so an empty
                            // field keeps the number from field 1190.
                            if (_stringHelper.ExtractTerminator(information) != "")
                            {
                                TemporaryCardNumber = _stringHelper.ExtractTerminator(information);
                            }
                            break;
                        }

                    case 2090:
                        break;

                    case 2091:
                        {
                            // Only the exact text "0" counts as success. Any other text, including
                            // an empty one, reports a failed read.
                            var status = _stringHelper.ExtractTerminator(information);

                            _transactions.TextByStore = status == "0" ? "Sucesso na leitura do Cartão!" : "Falha na leitura do Cartão!";
                            break;
                        }
                    case 4029:
                        {
                            // Parsed from the raw text like field 148, so the same trailing-zero
                            // rule applies.
                            _transactions.DiscountFromCieloRewards = decimal.Parse(informationText);
                            _transactions.DiscountFromCieloRewards = decimal.Parse(_transactions.DiscountFromCieloRewards.ToString("#,##0.00"));
                            break;
                        }
                    case 4100:
                        {
                            // The server text goes to both the operator and the client, and the
                            // flag set below aborts the loop with code -222.
                            var serverMessage = _stringHelper.ExtractTerminator(information);

                            _transactions.TextByStore = serverMessage;
                            _transactions.TextByClient = serverMessage;

                            _interruptByNoServerAvailable = true;
                            break;
                        }
                }
            }
            catch
            {
                // Any parse failure throws away every piece of transaction data gathered so far,
                // including receipts, leaves an empty record with its pending part and ends the
                // transaction with the error.
                _transactions = new PaymentTransaction { Pending = new PaymentTransaction.PendingData() };
                throw;
            }
        }

        /// <summary>
        /// Appends one timestamped line to dumpTef.txt in the current directory. Every call in this
        /// class happens inside a FoldersStructure pair, so that is the base folder. When
        /// evToPinPad is true, "(PinPad)" is added after the time.
        /// </summary>
        private void RecordEvent(string eventTef, bool evToPinPad)
        {
            // Seconds have no zero padding. For example, 09:07:05 is written as "09:07:5".
            var currentTime = DateTime.Now.ToString("dd/MM/yyyy HH:mm:s");

            using (var textData = File.AppendText("dumpTef.txt"))
            {
                var messageTime = evToPinPad ? $"{currentTime}(PinPad) - {eventTef}" : $"{currentTime} - {eventTef}";
                textData.WriteLine(messageTime);
                textData.Close();
            }
        }

        private void ReturnYesToBuffer()
        {
            // Each answer is padded with zero bytes up to the 20000 bytes that
            // ContinuaFuncaoSiTefInterativo is told it may use.
            ReturnBuffer = System.Text.Encoding.ASCII.GetBytes($"0{new string('\0', 19999)}");
        }

        /// <summary>
        /// A no answer is the character "1", and a yes answer written by ReturnYesToBuffer is "0".
        /// </summary>
        private void ReturnNoToBuffer()
        {
            ReturnBuffer = System.Text.Encoding.ASCII.GetBytes($"1{new string('\0', 19999)}");
        }

        private void ReturnOptionToBuffer(string option)
        {
            // An option or value longer than 20000 characters gives a negative count for the
            // padding, and the new string call throws.
            ReturnBuffer = System.Text.Encoding.ASCII.GetBytes($"{option}{new string('\0', 20000 - option.Length)}");
        }

        private void ReturnValueToBuffer(string value)
        {
            // This removes the two-character text "/r", not a carriage return.
            value = value.Replace("/r", "");
            // A null value throws here, and ProcessCommands rethrows that exception.
            ReturnBuffer = System.Text.Encoding.ASCII.GetBytes(value + new string('\0', 20000 - value.Length));
        }

        private async Task SendInfoToOperator()
        {
            // Repeated messages are dropped unless they match a critical pattern. Critical
            // messages always wait for the operator to confirm them.
            if (OldMessageToOperator != _transactions.TextByStore || IsSiTefCriticalIssues(_transactions.TextByStore))
            {
                if (PaymentsTefConfiguration.DebugPaymentsTef)
                {
                    RecordEvent(_transactions.TextByStore, false);
                }

                if (IsSiTefCriticalIssues(_transactions.TextByStore))
                {
                    await SendInfoToOperatorWithAcknowledge();
                }
                else
                {
                    // Plain messages go to MessagesFromTef without waiting. With no callback set,
                    // they are skipped but still recorded as shown below.
                    PaymentsTefConfiguration.MessagesFromTef?.Invoke(_transactions.TextByStore);
                }

                // The message is remembered so that command 13 and the next repeat check can
                // compare against it.
                OldMessageToOperator = _transactions.TextByStore;
            }
        }

        /// <summary>
        /// Shows the store text through the acknowledgment callback and blocks until an answer
        /// arrives. The answer is not reset first, so the wait ends at once if a non-empty answer
        /// is already stored.
        /// </summary>
        private async Task SendInfoToOperatorWithAcknowledge()
        {
            if (PaymentsTefConfiguration.DebugPaymentsTef)
            {
                RecordEvent(_transactions.TextByStore, false);
            }

            // With no callback set, the wait below still runs and only ends when
            // SendAnswerToQuestion is called.
            PaymentsTefConfiguration.MessagesFromTefWithAcknowledge?.Invoke(_transactions.TextByStore);

            await WaitTaskReturn(ConditionReturnWaitTask);
        }

        /// <summary>
        /// Waiting on Task.Delay(-1) never finishes, so this returns only once the condition
        /// becomes true. There is no timeout, and it polls every 25 ms by default.
        /// </summary>
        private async Task WaitTaskReturn(Func<bool> condition, int frequency = 25)
        {
            // The polling loop runs on the thread pool and reads the answer and the flags that
            // other callers write through SendAnswerToQuestion.
            Task waitTask = Task.Run(async () =>
            {
                while (!condition.Invoke())
                {
                    await Task.Delay(frequency);
                }
            });

            await Task.WhenAny(waitTask, Task.Delay(-1));
        }

        private bool ConditionReturnWaitTask()
        {
            // The wait ends on any non-empty answer. The interrupt check stops it only when both
            // the client and POS flags are set.
            return !string.IsNullOrEmpty(_currentAnsweredQuestion) && (!_interruptByClient || !_interruptByPos);
        }

        /// <summary>
        /// Splits the pin pad reply into fields. If the extracted text is shorter than the lengths
        /// it announces, Substring or int.Parse throws, and RequestUserData reports code 2.
        /// </summary>
        private List<string> ConvertByteArrayToFieldType670(byte[] byteArray)
        {
            var fields = new List<string>();

            // The layout is a 2-digit field count, then a 2-digit length for each field followed
            // by that many characters. For example, "0204ABCD03XYZ" gives "ABCD" and "XYZ".
            if (byteArray.Length >= 5)
            {
                var dataInfo = _stringHelper.ExtractTerminator(byteArray);
                // For "0204ABCD03XYZ": the count is 2 and the first length 4, so "ABCD" is read
                // from index 4. The index moves to 8, where length "03" is read, and "XYZ" then
                // comes from index 10.
                var quantityOfFields = int.Parse(dataInfo.Substring(0, 2));
                var fieldInitialIndex = 4;
                var fieldFinalIndex = int.Parse(dataInfo.Substring(2, 2));

                for (var i = 0; i < quantityOfFields; i++)
                {
                    fields.Add(dataInfo.Substring(fieldInitialIndex, fieldFinalIndex));
                    fieldInitialIndex += fieldFinalIndex;

                    // After the last field the index reaches the end of the text, so no further
                    // length is read.
                    if (fieldInitialIndex < dataInfo.Length)
                    {
                        fieldFinalIndex = int.Parse(dataInfo.Substring(fieldInitialIndex, 2));
                        fieldInitialIndex += 2;
                    }
                }
            }

            return fields;
        }

        /// <summary>
        /// Meant to be called by the host while a handler waits in WaitTaskReturn; the polling task
        /// sees the new value on its next check. It returns true when the answer was stored.
        /// </summary>
        public Task<bool> SendAnswerToQuestion(string answer)
        {
            var operatorHasAnswered = false;

            // A null answer is ignored and the wait keeps going. An empty string is stored, but
            // the wait condition does not accept it.
            if (answer != null)
            {
                _currentAnsweredQuestion = answer;
                operatorHasAnswered = true;
            }

            return Task.FromResult(operatorHasAnswered);
        }

        private static bool IsSiTefCriticalIssues(string message)
        {
            // Matching is done on lower-case substrings. " nao " and " invalido " need spaces on
            // both sides, so these words at the start or end of a message do not match.
            return !string.IsNullOrEmpty(message) &&
                   ((message.ToLower().Contains("inexist") ||
                     message.ToLower().Contains(" nao ") ||
                     message.ToLower().Contains(" invalido ") ||
                     message.ToLower().Contains("cancelado pelo cliente") ||
                     message.ToLower().Contains("cancelado pelo usu") ||
                     message.ToLower().Contains("cartao com chip") ||
                     message.ToLower().Contains("excede") ||
                     message.ToLower().Contains("retire") ||
                     message.ToLower().Contains("sem conexao")) ||
                    message.ToLower().Contains("tcp"));
        }

        /// <summary>
        /// Turns an event field type into a fixed Portuguese description. Codes with no text, and
        /// any code not listed, give an empty string, and StoreTransactionInfo then makes that the
        /// operator text.
        /// </summary>
        public string GetEventDescription(int fieldType)
        {
            string result = "";

            switch (fieldType)
            {
                case 5000: result = "Aguardando a leitura de um cartão"; break;
                case 5001: result = "Esperando a digitação da senha pelo usuário"; break;
                case 5002: result = "Esperando a digitação dos dados de confirmação positiva pelo usuário"; break;
                case 5003: result = "Aguardando a leitura do bilhete único"; break;
                case 5004: result = "Aguardando a remoção do bilhete único"; break;
                case 5005: result = "Transação foi finalizada"; break;
                case 5006: result = "Confirma Dados Favorecido"; break;
                case 5007: result = "SiTef Conectado"; break;
                case 5008: result = "SiTef Conectando"; break;
                case 5009: result = "Consulta OK"; break;
                case 5010: result = "Colher Assinatura"; break;
                case 5011: result = "Coleta Novo Produto"; break;
                case 5012: result = "Confirma Operação"; break;
                case 5013: result = "Confirma Cancelamento"; break;
                case 5014: result = "Confirma Valor Total"; break;
                case 5015: result = "Conclusão de Recarga de Bilhete Único"; break;
                case 5016: break;
                case 5017: result = "Aguardando leitura de cartão"; break;
                case 5018: result = "Aguardando digitação da senha no PinPad"; break;
                case 5019: result = "Aguardando processamento do chip"; break;
                case 5020: result = "Aguardando remoção do cartão"; break;
                case 5021: result = "Aguardando confirmação da operação"; break;
                case 5022: break;
                case 5023: break;
                case 5024: break;
                case 5025: break;
                case 5026: break;
                case 5027: result = "Cancelamento da leitura do cartão"; break;
                case 5028: result = "Cancelamento da digitação da senha no PinPad"; break;
                case 5029: result = "Cancelamento do processamento do cartão com CHIP"; break;
                case 5030: result = "Cancelamento da remoção do cartão"; break;
                case 5031: result = "Cancelamento da confirmação da operação"; break;
                case 5032: break;
                case 5033: break;
                case 5034: break;
                case 5035: break;
                case 5036: result = "Antes da leitura do cartão magnético"; break;
                case 5037: result = "Antes da leitura do cartão com CHIP"; break;
                case 5038: result = "Antes da remoção do cartão com CHIP"; break;
                case 5039: result = "Antes da coleta da senha no pinpad"; break;
                case 5040: result = "Antes de abrir a comunicação com o PinPad"; break;
                case 5041: result = "Antes de fechar a comunicação com o PinPad"; break;
                case 5042: result = "Deve bloquear recursos para o PinPad"; break;
                case 5043: result = "Deve liberar recursos para o PinPad"; break;
                case 5044: result = "Depois de abrir a comunicação com o PinPad"; break;
                case 5045: break;
                case 5046: break;
                case 5047: break;
                case 5048: break;
                case 5049: result = "Timeout com o SiTef"; break;
                case 5050: result = "Atualização de tabelaspara transações offlines."; break;
                case 5051: result = "Coletou senha no pinpad."; break;
                case 5052: result = "Processou cartão com chip(GoOnChip)"; break;
                case 5053: result = "Removeu cartão com chip da leitora do pinpad"; break;
                case 5054: result = "Efetuou entrega de dados sensíveis(Específico para POS PAX)"; break;
                case 5055: result = "Atualizando tabelas no pinpad(Evento retornado a cada registro enviado ao pinpad)"; break;
                case 5056: result = "Enviando arquivos para o Sitef"; break;
                case 5057: result = "Início do envio de campos com dados sensíveis."; break;
                case 5058: result = "Fim do envio de campos com dados sensíveis"; break;
                case 5059: result = "Aguardando leitura de cartão(Modalidade 29)"; break;
                case 5060: break;
                case 5061: break;
                case 5062: result = "Início do envio de campos relacionados a produtos(combustíveis, medicamentos, etc)"; break;
                case 5063: result = "Fim do envio de campos relacionados a produtos(combustíveis, medicamentos, etc)"; break;
                case 5064: break;
                case 5065: break;
                case 5066: break;
                case 5067: break;
                case 5068: break;
                case 5069: break;
                case 5070: break;
                case 5071: break;
                case 5072: break;
                case 5073: break;
                case 5074: result = "Deve ser obtida assinatura em papel num pagamento com cartão com chip"; break;
                case 5501: result = "Início de uma transação do tipo Correspondente Bancário."; break;
                default: result = ""; break;
            }

            return result;
        }

    }
}
