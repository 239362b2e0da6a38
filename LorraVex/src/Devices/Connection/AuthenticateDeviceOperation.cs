/*
 * Authenticates with a device, or sets a new passkey on it, and reports the outcome as a
 * LOGGER_AUTHENTICATION_STATUS. For models that need encryption, an EXCHANGEKEY round trip comes
 * first: a locally generated key is sent, a private key is derived from the device's reply, stored
 * on the device, and used to encrypt the passkey. Other models get the passkey as plain UTF-8
 * bytes. The PASSKEY command then carries those bytes, so the key exchange must finish before it.
 */
using LorraVex.Commands;
using static LorraVex.Commands.DeviceCommands;
using LorraVex.Common;
using static LorraVex.Common.APIExceptions;
using LorraVex.Utilities;
using System;
using System.Text;
using LorraVex.Logs;
using System.Threading.Tasks;
using System.Threading;

namespace LorraVex.Devices.Connection
{
    public class AuthenticateDeviceOperation : Operation
    {

        private readonly ILogger _logger;
        /// <summary>
        /// The logger is kept for the diagnostic messages written at each step of the exchange.
        /// </summary>
        public AuthenticateDeviceOperation(ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// isAuthentication true checks the supplied passkey against the device; false asks the
        /// device to store it as the new passkey. Both modes share the same encryption path.
        /// </summary>
        public async Task<LOGGER_AUTHENTICATION_STATUS> AuthenticateLogger(Device telnotroDevice, string passKey,
            CancellationToken token, bool isAuthentication = true)
        {
            _logger.Debug("AuthenticateLogger: " + "Authenticating with logger " + telnotroDevice.SerialNumber +
                ", action is " + (isAuthentication ? "Authenticate" : "Set"));

            string PasskeyString = passKey;
            CommandResponse MyCommandResponse;
            byte[] passkeyBytes; 

            if (UtilityMethods.LoggerRequiresEncryption(telnotroDevice.ModelNumber))
            {
                // Exchange encryption key

                KeyProvider keyProvider = new KeyProvider(_logger);

                // The key sent to the device is built from the provider's seed. The same provider
                // instance and seed getter are used again below to derive the private key from the
                // device's answer.
                uint keyToSendToLogger = keyProvider.GenerateKeyToSendWithRandomSeed(keyProvider.GetEncryptionSeedValue());

                _logger.Debug("AuthenticateLogger: Sending the EXCHANGEKEY command");


                CommandEXCHANGEKEY exchangeCommand = new CommandEXCHANGEKEY(_logger, keyToSendToLogger);

                try
                {
                    token.ThrowIfCancellationRequested();
                    MyCommandResponse = await telnotroDevice.ExecuteCommand(exchangeCommand, token);
                    _logger.Information("AuthenticateLogger: EXCHANGEKEY command status = " + MyCommandResponse.CommandStatus.ToString());
                    if (MyCommandResponse.CommandStatus == STATUS_CODES.SUCCESS)
                    {
                        // GetEncryptionKey is read only after the command has run, so it holds the
                        // key the device returned in its response.
                        uint privateKey = keyProvider.GeneratePrivateKeyWithKeyReceived(exchangeCommand.GetEncryptionKey(),
                            keyProvider.GetEncryptionSeedValue());
                        // The derived key is saved on the device object as well as used
                        // immediately for the passkey.
                        telnotroDevice.PrivateKey = privateKey;

                        _logger.Debug("AuthenticateLogger: Key value retrieved from logger");


                        passkeyBytes = keyProvider.EncryptPasskey(PasskeyString, privateKey);
                        _logger.Debug("AuthenticateLogger: Supplied passkey encrypted");
                    }
                    else
                    {
                        _logger.Error("AuthenticateLogger: EXCHANGEKEY command failed, status = " + MyCommandResponse.CommandStatus.ToString());
                        
                        // A non-success status ends the operation here, and no PASSKEY command is
                        // sent.
                        return LOGGER_AUTHENTICATION_STATUS.FAILED_TO_EXCHANGE_KEYS;
                    }
                    exchangeCommand = null;
                }
                catch (OperationCanceledException ex)
                {
                    // This clause comes before the general catch, so cancellation reaches the
                    // caller as OperationCanceledException instead of being turned into
                    // CONNECT_EXCEPTION.
                    throw ex;
                }
                catch (COMMAND_EXCEPTION ex)
                {
                    _logger.Error("AuthenticateLogger: Logger was no longer connected when EXCHANGEKEY command was to be invoked, ex = " + ex.Message);
                    // A command failure during the exchange is reported as CONNECT_EXCEPTION with
                    // code 1.
                    throw new CONNECT_EXCEPTION(1, "Logger was no longer connected when EXCHANGEKEY command was invoked");
                }
                catch (Exception ex)
                {
                    _logger.Error("AuthenticateLogger: Some general exception caught when EXCHANGEKEY command was to be invoked, ex = " + ex.Message);
                    // Any other exception in the try block, including one from key derivation or
                    // encryption, is mapped to the same CONNECT_EXCEPTION.
                    throw new CONNECT_EXCEPTION(1, "Logger was no longer connected when EXCHANGEKEY command was invoked");
                }
            }
            else
            {

                // Without encryption the passkey goes out as raw UTF-8. An empty passkey produces
                // an empty byte array.
                passkeyBytes = System.Text.Encoding.UTF8.GetBytes(PasskeyString);
            }

            // Send encrypted passkey to logger for authentication or to set new passkey

            token.ThrowIfCancellationRequested();

            // The isAuthentication flag is handed to the command, and the command decides between
            // authenticating and setting.
            CommandPASSKEY passkeyCommand = new CommandPASSKEY(_logger, passkeyBytes, isAuthentication);

            MyCommandResponse = await telnotroDevice.ExecuteCommand(passkeyCommand, token);

            _logger.Debug("AuthenticateLogger: After sending PASSKEY command with authentication/setting = " + isAuthentication.ToString());
            _logger.Debug("Response = " + MyCommandResponse.CommandStatus.ToString());


            // If cancellation arrives after the device has answered, the response is discarded by
            // throwing rather than returned.
            token.ThrowIfCancellationRequested();

            // Status mapping: SUCCESS gives AUTHENTICATED, AUTHENTICATION_FAILED gives
            // AUTHENTICATION_FAILED, and every other status gives DEVICE_NOT_RESPONDING.
            if (MyCommandResponse.CommandStatus == STATUS_CODES.AUTHENTICATION_FAILED)
            {
                // Exception to that mapping: an empty or null passkey rejected by a device that is
                // not a TEMPERATURE_DATA_LOGGER is reported as DEVICE_NOT_RESPONDING, not
                // AUTHENTICATION_FAILED.
                if (string.IsNullOrEmpty(passKey) && telnotroDevice.DeviceType != DeviceType.TEMPERATURE_DATA_LOGGER)
                   return LOGGER_AUTHENTICATION_STATUS.DEVICE_NOT_RESPONDING;
                else
                    return LOGGER_AUTHENTICATION_STATUS.AUTHENTICATION_FAILED;
            }
            else if (MyCommandResponse.CommandStatus != STATUS_CODES.SUCCESS)
            {
                return LOGGER_AUTHENTICATION_STATUS.DEVICE_NOT_RESPONDING;
            }
            else
            {
                return  LOGGER_AUTHENTICATION_STATUS .AUTHENTICATED;
            }
        }
    }
}
