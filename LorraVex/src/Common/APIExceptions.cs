/*
 * Defines one exception type that carries a short StatusCode alongside its message, plus nested
 * subclasses that only forward to its two constructors. Because every nested class derives from
 * APIExceptions, a handler can catch a specific nested type or catch APIExceptions for all of
 * them, and read StatusCode in either case. Some subclasses also take an inner exception, a uint
 * or a STATUS_CODES value, and each of these ends up as a short in StatusCode.
 */
using System;

namespace LorraVex.Common
{
    public class APIExceptions : Exception
    {
        /// <summary>
        /// Exception takes ourMessage as Message and no inner exception is attached, so
        /// InnerException stays null.
        /// </summary>
        public APIExceptions(short code, string ourMessage)
            : base(ourMessage)
        {
            StatusCode = code;
        }

        /// <summary>
        /// Same as the two-argument form, except that innerException goes to Exception, so the
        /// original failure stays reachable through InnerException.
        /// </summary>
        public APIExceptions(short code, string ourMessage, System.Exception innerException)
            : base(ourMessage, innerException)
        {
            StatusCode = code;
        }

        /// <summary>
        /// Holds whatever code the thrower passed, with no check against any list, and the public
        /// setter lets a handler change it after the throw.
        /// </summary>
        public short StatusCode { get; set; }

        #region " sub classes for convienence"

        /// <summary>
        /// Nested types are named from outside as APIExceptions.BLE_READY_EXCEPTION and so on.
        /// </summary>
        public class BLE_READY_EXCEPTION : APIExceptions
        {
            public BLE_READY_EXCEPTION(short code, string message) : base(code, message)
            {
            }
        }

        public class DATA_TYPE_EXCEPTION : APIExceptions
        {
            public DATA_TYPE_EXCEPTION(short code, string message) : base(code, message)
            {
            }

            public DATA_TYPE_EXCEPTION(short code, string message, System.Exception ex)
                : base(code, message, ex)
            {
            }
        }

        public class PROPERTY_EXCEPTION : APIExceptions
        {
            public PROPERTY_EXCEPTION(short code, string message)
                : base(code, message)
            {
            }

            public PROPERTY_EXCEPTION(short code, string message, System.Exception ex)
                : base(code, message, ex)
            {
            }
        }

        public class HEADER_TAG_EXCEPTION : APIExceptions
        {
            public HEADER_TAG_EXCEPTION(short code, string message) : base(code, message)
            {
            }
        }

        public class CONFIGURE_EXCEPTION : APIExceptions
        {
            public CONFIGURE_EXCEPTION(short code, string message)
                : base(code, message)
            {
            }

            /// <summary>
            /// The cast keeps the low 16 bits in an unchecked context, so 0 to 32767 pass through
            /// unchanged but 40000 becomes -25536.
            /// </summary>
            public CONFIGURE_EXCEPTION(uint code, string message)
                : base((short)code, message)
            {
            }
        }

        public class CONNECT_EXCEPTION : APIExceptions
        {
            public CONNECT_EXCEPTION(short code, string message)
                : base(code, message)
            {
            }

            /// <summary>
            /// The uint code is narrowed the same way as in the uint overload of
            /// CONFIGURE_EXCEPTION.
            /// </summary>
            public CONNECT_EXCEPTION(uint code, string message)
                : base((short)code, message)
            {
            }
        }

        public class DEVICE_EXCEPTION : APIExceptions
        {
            public DEVICE_EXCEPTION(short code, string message)
                : base(code, message)
            {
            }
        }

        public class DISCOVER_EXCEPTION : APIExceptions
        {
            public DISCOVER_EXCEPTION(short code, string message)
                : base(code, message)
            {
            }
        }

        public class COMMAND_EXCEPTION : APIExceptions
        {

            /// <summary>
            /// The code slot carries a command id here, so StatusCode on a caught COMMAND_EXCEPTION
            /// holds that id.
            /// </summary>
            public COMMAND_EXCEPTION(short exception_command_id, string message)
                : base(exception_command_id, message)
            { }

            public COMMAND_EXCEPTION(short exception_command_id, string message, System.Exception ex)
                : base(exception_command_id, message, ex)
            { }
        }

        public class INSUFFICIENT_SPACE_EXCEPTION : APIExceptions
        {
            public INSUFFICIENT_SPACE_EXCEPTION(short code, string message)
                : base(code, message)
            { }
        }

        public class UNSUPPORTED_DEVICE_EXCEPTION : APIExceptions
        {
            public UNSUPPORTED_DEVICE_EXCEPTION(short code, string message)
                : base(code, message)
            { }
        }

        public class DEVICE_ENCRYPTION_EXCEPTION : APIExceptions
        {
            public DEVICE_ENCRYPTION_EXCEPTION(short code, string message)
                : base(code, message)
            {
            }
            public DEVICE_ENCRYPTION_EXCEPTION(short code, string message, Exception ex)
                : base(code, message, ex)
            {
            }
        }

        public class DEVICE_PASSWORD_EXCEPTION : APIExceptions
        {
            public DEVICE_PASSWORD_EXCEPTION(short code, string message)
               : base(code, message)
            {

            }
        }

        public class AUTHENTICATION_FAILURE_EXCEPTION : APIExceptions
        {
            public AUTHENTICATION_FAILURE_EXCEPTION(short code, string message)
               : base(code, message)
            {
            }
        }

        public class FIRMWARE_NOT_FOUND_EXCEPTION : APIExceptions
        {
            public FIRMWARE_NOT_FOUND_EXCEPTION(short code, string message)
             : base(code, message)
            {
            }

            /// <summary>
            /// The STATUS_CODES value is cast to short before it reaches StatusCode.
            /// </summary>
            public FIRMWARE_NOT_FOUND_EXCEPTION(STATUS_CODES code, string message)
             : base((short)code, message)
            {
            }

            /// <summary>
            /// Why no firmware could be had.
            /// </summary>
            public enum ERRORS
            {
                /// <summary>
                /// Neither constructor takes an ERRORS value, so to put this in StatusCode a caller
                /// passes (short)ERRORS.NO_FIRMWARE_FILE, which is 1.
                /// </summary>
                NO_FIRMWARE_FILE = 1
            }
        }

        #endregion
    }
}
