/*
 * Requests an invoice allocation number from the tax authority's approval endpoint using the
 * current bearer token. When the endpoint answers 401, the refresh token is traded once for new
 * tokens at the token endpoint and the request is sent again. Every failure, exceptions included,
 * collapses into an empty result. The tokens live in the public tokenData field, which a refresh
 * replaces, so a caller can read it afterwards to keep the new pair.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;

namespace BravoRo
{
    /// <summary>
    /// The tax authority's OAuth tokens.
    /// </summary>
    public class TokenResponse
    {
        public string access_token;
        public string refresh_token;
    }

    /// <summary>
    /// An invoice allocation request as the tax authority's approval endpoint takes it.
    /// </summary>
    public class AllocationRequest
    {
        /// <summary>
        /// Json.NET writes these field names as the JSON keys, so renaming a field changes what the
        /// endpoint receives.
        /// </summary>
        public string Invoice_ID;
        public int Invoice_Type;
        public int Vat_Number;
        public string Invoice_Reference_Number;
        public string Invoice_Date;
        public string Invoice_Issuance_Date;
        public int Accounting_Software_Number;
        public decimal Amount_Before_Discount;
        public decimal Discount;
        public decimal Payment_Amount;
        public decimal VAT_Amount;
        public decimal Payment_Amount_Including_VAT;
    }

    /// <summary>
    /// Asks the tax authority for an invoice allocation number, refreshing the tokens once when refused.
    /// </summary>
    public class clsInvoiceIsraelHandler
    {
        private class AllocationResponse
        {
            /// <summary>
            /// Only this property is read from the reply; Json.NET ignores the others.
            /// </summary>
            public string Confirmation_Number = null;
        }

        public TokenResponse tokenData;
        private string m_TokenEndpoint;
        private string m_ApprovalEndpoint;
        private string m_ClientId;
        private string m_ClientSecret;

        public clsInvoiceIsraelHandler(TokenResponse tokens, string tokenEndpoint, string approvalEndpoint, string clientId, string clientSecret)
        {
            tokenData = tokens;
            m_TokenEndpoint = tokenEndpoint;
            m_ApprovalEndpoint = approvalEndpoint;
            m_ClientId = clientId;
            m_ClientSecret = clientSecret;
        }

        /// <summary>
        /// Returns the allocation number, or "" on failure.
        /// </summary>
        public string GetAllocationNumber(AllocationRequest request)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    HttpResponseMessage response = PostRequest(client, request);
                    // A refresh happens only on 401 and at most once; if it fails, the 401 reply
                    // reaches the check below and gives "".
                    if (response.StatusCode == HttpStatusCode.Unauthorized && RefreshTokens(client))
                    {
                        response = PostRequest(client, request);
                    }
                    if (!response.IsSuccessStatusCode)
                    {
                        return "";
                    }
                    AllocationResponse answer = JsonConvert.DeserializeObject<AllocationResponse>(response.Content.ReadAsStringAsync().Result);
                    // A reply of JSON null, or one without Confirmation_Number, also gives "".
                    return (answer == null || answer.Confirmation_Number == null) ? "" : answer.Confirmation_Number;
                }
            }
            catch (Exception)
            {
                return "";
            }
        }

        private HttpResponseMessage PostRequest(HttpClient client, AllocationRequest request)
        {
            // A fresh message is built per call because HttpClient refuses to send one message
            // twice; it also makes the retry pick up the refreshed access token.
            HttpRequestMessage message = new HttpRequestMessage(HttpMethod.Post, m_ApprovalEndpoint);
            message.Headers.Authorization = new AuthenticationHeaderValue("Bearer", tokenData.access_token);
            message.Content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
            return client.SendAsync(message).Result;
        }

        private bool RefreshTokens(HttpClient client)
        {
            // The standard OAuth 2.0 refresh_token grant, sent as a form body.
            FormUrlEncodedContent form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "grant_type", "refresh_token" },
                { "refresh_token", tokenData.refresh_token },
                { "client_id", m_ClientId },
                { "client_secret", m_ClientSecret }
            });
            HttpResponseMessage response = client.PostAsync(m_TokenEndpoint, form).Result;
            if (!response.IsSuccessStatusCode)
            {
                return false;
            }
            TokenResponse tokens = JsonConvert.DeserializeObject<TokenResponse>(response.Content.ReadAsStringAsync().Result);
            // An unusable reply leaves the old tokens in place.
            if (tokens == null || string.IsNullOrEmpty(tokens.access_token))
            {
                return false;
            }
            tokenData = tokens;
            return true;
        }
    }
}
