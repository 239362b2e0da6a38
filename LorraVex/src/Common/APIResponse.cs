/*
 * Carries the outcome of a BLE request as event data: an HTTP status code plus, depending on the
 * constructor, a token, a BLE state or a first response object. Every constructor runs
 * commonSetup, so ResponseObjects starts as a list rather than null.
 */
using LorraVex.Platform.Devices.BLE;
using System;
using System.Collections.Generic;
using System.Net;

namespace LorraVex.Common
{
    /// <summary>
    /// This class defines the interface for handling a BLE reponse
    /// </summary>
    public class APIResponse : System.EventArgs
    {
        #region " Constructors "
        public APIResponse(HttpStatusCode httpCode)
        {
            this.commonSetup(httpCode);
        }

        public APIResponse(int token, HttpStatusCode httpCode)
        {
            this.commonSetup(httpCode);
            Token = token;
        }

        public APIResponse(BLEState BLEState, HttpStatusCode httpCode)
        {
            this.commonSetup(httpCode);
            this.BLEState = BLEState;
        }

        /// <summary>
        /// The object is added even when it is null, which still gives a one-element list.
        /// </summary>
        public APIResponse(HttpStatusCode httpCode, Object responseObject)
        {
            this.commonSetup(httpCode);
            this.ResponseObjects.Add(responseObject);
        }


        private void commonSetup(HttpStatusCode httpCode)
        {
            this.StatusCode = httpCode;
            this.ResponseObjects = new List<object>();
        }

        #endregion

        public BLEState BLEState { get; set; }
        /// <summary>
        /// Stays 0 unless the token constructor or the setter assigns it.
        /// </summary>
        public int Token { get; set; }
        /// <summary>
        /// Http conection status code.
        /// </summary>
        public HttpStatusCode StatusCode { get; set; }

        public List<Object> ResponseObjects { get; set; }
    }
}
