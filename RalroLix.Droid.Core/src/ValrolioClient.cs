using System;
using System.Collections.Generic;
using RalroLix.Backend.Service.ServiceModel.Types.Valrolio;
using ServiceStack;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;
using System.IO;
using ServiceStack.Text;
using RalroLix.Backend.Service.ServiceModel;
using System.Text.RegularExpressions;
using System.Linq;

namespace RalroLix.Droid.Core
{

    /// <summary>	
    /// This is a Valrolio service client, it contains multiple methods to call all Valrolio required API methods 	
    /// <para>
    /// .reference valrolio documentation: https://github.com/valroliohealth/valrolio-api-client/blob/master/doc/api-client.md
    /// </para>
    ///  </summary>	
    public static class ValrolioClient
    {

        /// <summary>
        /// Base for every service path used below: the static constructor makes it
        /// client.BaseAddress, and each log entry prefixes the relative path with it to show the
        /// full URL.
        /// </summary>
        public static string ValrolioServicesHostUri = ServiceAddresses.Resolve("https://services.valroliopartners.com", "chatbot");
        /// <summary>
        /// Becomes Appclient.BaseAddress in the static constructor.
        /// </summary>
        public static string ValrolioApplicationHostUri = ServiceAddresses.Resolve("https://app.valroliopartners.com", "chatbot");
        /// <summary>
        /// Read at every call, so switching it takes effect on the next request. When true,
        /// requests, responses and the rewritten conversation JSON go to Logger. Caught exceptions
        /// and the refresh retry line are logged whatever its value.
        /// </summary>
        public static bool logValrolioRequests = false;

        /// <summary>
        /// Evaluated on each access, so a locale change applies to the next request: locale "ar"
        /// gives "ar-SA", and any other locale, including null, gives "en-GB".
        /// </summary>
        private static string Accept_Language => (Globalization.ActiveLocaleId == "ar" ? "ar-SA" : "en-GB");

        // testing purposes only
        private static bool ForceUnauthorizedResponseToTestRefreshAccessToken = false;

        /// <summary>
        /// One instance shared by every call in the process. Anything put in its
        /// DefaultRequestHeaders goes out with every request, so per-call values such as the bearer
        /// token must go on the HttpRequestMessage instead.
        /// </summary>
        private static HttpClient client = new HttpClient();
        /// <summary>
        /// Gets the same four default headers as client, but with the application host as its base
        /// address.
        /// </summary>
        private static HttpClient Appclient = new HttpClient();

        /// <summary>
        /// Shared by both log methods, which clear it before building each entry.
        /// </summary>
        private static StringBuilder logStringBuilder = new StringBuilder();

        /// <summary>
        /// Runs once, before the class is first used, so the fixed headers are in place before any
        /// request method can send.
        /// </summary>
        static ValrolioClient()
        {
            // An exception here is only logged. Setup done before it stays and the rest is
            // skipped, so a bad services address, for example, leaves client without the
            // BaseAddress that the relative paths below depend on.
            try
            {

                // The same version string is sent by both clients as X-App-Version.
                var version = AppPreferencesHelper.Get("X-ClientVersion");
                // Starts empty so that a failure to read device info still lets the header be
                // added, with the empty string, instead of aborting the whole setup.
                var DeviceInfoJson = "";
                try
                {
                    // Device info is sent as a JSON string. Its failure is caught on its own, so
                    // the base addresses and other headers are still set.
                    DeviceInfoJson = DeviceHelper.GetDeviceInfo().ToSafeJson();
                }
                catch (Exception ex)
                { Logger.LogException(ex); }

                // Relative paths such as /chatscript/v3/conversations are resolved against this
                // base when a request is sent.
                client.BaseAddress = new Uri(ValrolioServicesHostUri);
                // No Accept header is added back, so requests carry none unless a call sets one.
                client.DefaultRequestHeaders.Accept.Clear();
                // These four headers are attached to every request client sends, login and refresh
                // included.
                client.DefaultRequestHeaders.Add("X-APP-NAME", "mibenex");
                client.DefaultRequestHeaders.Add("X-Platform", "android");
                client.DefaultRequestHeaders.Add("X-Platform-Version", DeviceInfoJson);
                client.DefaultRequestHeaders.Add("X-App-Version", version);

                // Same headers as client, with the application host as base.
                Appclient.BaseAddress = new Uri(ValrolioApplicationHostUri);
                Appclient.DefaultRequestHeaders.Accept.Clear();
                Appclient.DefaultRequestHeaders.Add("X-APP-NAME", "mibenex");
                Appclient.DefaultRequestHeaders.Add("X-Platform", "android");
                Appclient.DefaultRequestHeaders.Add("X-Platform-Version", DeviceInfoJson);
                Appclient.DefaultRequestHeaders.Add("X-App-Version", version);

            }
            catch (Exception ex)
            { Logger.LogException(ex); }
        }


        /// <summary>
        /// Sends one request on the shared client. The bearer, If-Match and Accept-Language go on
        /// this request alone, so no other call, on whatever thread, sends or changes them.
        /// </summary>
        private static Task<HttpResponseMessage> SendAsync(HttpRequestMessage httpRequest, HttpMethod method, string serviceUrl, HttpContent content = null)
        {
            // The caller's message arrives with only its headers set. Method, address and body are
            // filled in here.
            httpRequest.Method = method;
            // RelativeOrAbsolute keeps a path such as /healthcheck/v2/categories?types=x relative,
            // so client resolves it against its BaseAddress.
            httpRequest.RequestUri = new Uri(serviceUrl, UriKind.RelativeOrAbsolute);
            httpRequest.Content = content;
            // HttpClient refuses to send the same request message twice, which is why every
            // attempt, including each retry after a 401, builds a new HttpRequestMessage.
            return client.SendAsync(httpRequest);
        }

        /// <summary>
        /// Writes the log entry only when logValrolioRequests is on. A logging failure is caught so
        /// it never breaks the HTTP call.
        /// </summary>
        private static void LogHttpRequest(string httpUrl, string httpRequestJson)
        {
            // With logging off, nothing is built.
            if (logValrolioRequests == true)
            {
                try
                {
                    // Clearing first keeps the previous entry's text out of this one.
                    logStringBuilder.Clear();
                    logStringBuilder.Append("\n==========================================================\n");
                    logStringBuilder.Append($"Valrolio HTTP Request: \n");
                    logStringBuilder.Append($"Url :\n{httpUrl}\n");
                    // A null body, as passed for GET and DELETE calls, prints as empty quotes.
                    logStringBuilder.Append($"Request Json :\n\'{httpRequestJson}\'\n");
                    logStringBuilder.Append("============================================================");
                    Logger.Log(logStringBuilder.ToString());
                }
                catch (Exception ex)
                { Logger.LogException(ex); }
            }
        }

        /// <summary>
        /// Same gate and layout as LogHttpRequest, with the numeric status code and the raw
        /// response body added.
        /// </summary>
        private static void LogHttpResponse(string httpUrl, int httpResponseCode, string httpResponseString)
        {
            if (logValrolioRequests == true)
            {
                try
                {
                    logStringBuilder.Clear();
                    logStringBuilder.Append("\n==========================================================\n");
                    logStringBuilder.Append($"Valrolio HTTP Response: \n");
                    logStringBuilder.Append($"Url :\n{httpUrl}\n");
                    // The status is the integer cast of the response's StatusCode, e.g. 401 or
                    // 412.
                    logStringBuilder.Append($"Response Http Code: \'{httpResponseCode}\'\n");
                    logStringBuilder.Append($"Response String :\n\'{httpResponseString}\'\n");
                    logStringBuilder.Append("============================================================");
                    Logger.Log(logStringBuilder.ToString());
                }
                catch (Exception ex)
                { Logger.LogException(ex); }
            }
        }
        /// <summary>	
        /// This method is used to login Valrolio user using the key_secret encoded and returned after Appview authentication	
        /// </summary>	
        /// <returns>	
        /// A Task of LoginValrolioUserResponse, containing Valrolio user session data
        /// </returns>
        public static async Task<LoginValrolioUserResponse> LoginValrolioUserAsync(LoginValrolioUserRequest Request)
        {

            // The service takes the JWT under the key key_secret. Request.Jwt is sent unchanged.
            var jsonrequest = new { key_secret = Request.Jwt };
            var jsonString = jsonrequest.ToJson();

            // Relative path, resolved against client.BaseAddress.
            var serviceUrl = "/ai-auth/v2/login/jwt";

            var stringContent = new StringContent(jsonString, Encoding.UTF8, "application/json");

            // No Authorization header is set here because login is what produces the access token.
            var response = await client.PostAsync(serviceUrl, stringContent);
            // The body is read before the status check so it can be logged and, on failure,
            // carried in the exception.
            var responseContent = await response.Content.ReadAsStringAsync();
            // Numeric status, e.g. 401, used for logging and in the exception.
            var httpReponseCode = (int)response.StatusCode;
            LogHttpResponse(ValrolioServicesHostUri + serviceUrl, httpReponseCode, responseContent);


            // Any non-2xx status, 401 included, ends here. Login runs without a bearer token, so
            // there is no refresh-and-retry path.
            if (!response.IsSuccessStatusCode)
            {
                // The exception carries both the status code and the raw body for the caller to
                // inspect.
                throw new ValrolioGenericException(httpReponseCode, responseContent);
            }

            // The body is read into ValrolioUserDto and returned as Result. No token is stored in
            // CurrentUser here.
            var session = JsonSerializer.DeserializeFromStream<ValrolioUserDto>
                              (new MemoryStream(Encoding.UTF8.GetBytes(responseContent)));

            return new LoginValrolioUserResponse
            {

                Result = session
            };
        }

        /// <summary>	
        /// This method is used to refresh a Valrolio user's access_token using the refresh_token from the user's Valrolio session	
        /// </summary>	
        /// <returns>	
        /// A Task of RefreshTokenResponse, containing the user's Valrolio session updated data
        /// </returns>
        public static async Task<RefreshTokenResponse> RefreshAccessTokenAsync(string refreshToken)
        {

            // The service expects the token under the key refresh_token.
            var jsonrequest = new { refresh_token = refreshToken };
            var jsonString = jsonrequest.ToSafeJson();

            var serviceUrl = "/ai-auth/v2/refresh";

            // The body, refresh token included, is written to the log only when
            // logValrolioRequests is on.
            LogHttpRequest(ValrolioServicesHostUri + serviceUrl, jsonString);

            var stringContent = new StringContent(jsonString, Encoding.UTF8, "application/json");
            // Sent with no Authorization header. The refresh token in the body identifies the
            // session.
            var response = await client.PostAsync(serviceUrl, stringContent);
            var responseContent = await response.Content.ReadAsStringAsync();
            var httpReponseCode = (int)response.StatusCode;
            // The logged response includes the new tokens when logging is on.
            LogHttpResponse(ValrolioServicesHostUri + serviceUrl, httpReponseCode, responseContent);


            // A failed refresh throws here. RefreshValrolioUserSession catches it, so callers that
            // retry on 401 don't see this exception.
            if (!response.IsSuccessStatusCode)
            {
                // Carries status code and body. When the call came from RefreshValrolioUserSession
                // this exception is logged there and never reaches the original caller.
                throw new ValrolioGenericException(httpReponseCode, responseContent);
            }

            // The new tokens come back as a ValrolioSession. RefreshValrolioUserSession copies
            // access token, refresh token, token type and expiry from it into CurrentUser.
            var session = JsonSerializer.DeserializeFromStream<ValrolioSession>
                              (new MemoryStream(Encoding.UTF8.GetBytes(responseContent)));

            return new RefreshTokenResponse
            {
                Result = session
            };

        }

        /// <summary>	
        /// This method is used to get all Valrolio user's non empty conversations' messages, it calls GetExistingConversationMessages pretended to loop through all pages	
        /// </summary>	
        /// <returns>	
        /// A Task of GetExistingConversationMessagesRseponse, containing the Valrolio conversation messages
        /// <para>
        /// This method automatically request refresh token if got 401 error (access token expired) when calling GetExistingConversationMessages method which is its child
        /// </para>
        /// </returns>
        public static async Task<GetExistingConversationMessagesRseponse> GetAllExistingConversationMessages(string accessToken, string conversationId)
        {
            // Fixed page size for every request. Example: 120 messages are fetched as offsets 0,
            // 50 and 100, returning 50, 50 and 20 items.
            var pageSize = 50;
            GetExistingConversationMessagesRseponse fullResponse;
            try
            {
                // get the first set of conversations messages, start from offset 0
                fullResponse = await GetExistingConversationMessages(new GetExistingConversationMessagesRequest()
                {
                    Access_token = accessToken,
                    ConversationId = conversationId,
                    Limit = pageSize,
                    Offset = 0
                });
                // A null first page is returned as null with no further requests.
                if (fullResponse != null)
                {
                    // The service's More flag on the first page decides whether any further page
                    // is fetched.
                    var more = fullResponse.More;
                    // Offset of the last page requested. It grows by pageSize before each further
                    // request.
                    var currentOffSet = 0;

                    // Stops only when a page reports More as false or a call throws.
                    while (more)
                    {
                        // First pass requests offset 50, then 100, 150 and so on.
                        currentOffSet += pageSize;
                        try
                        {
                            // in each call, skip the conversation messages already returned from the previous call(s)
                            var nextResponse = await GetExistingConversationMessages(new GetExistingConversationMessagesRequest()
                            {
                                Access_token = accessToken,
                                ConversationId = conversationId,
                                Limit = pageSize,
                                Offset = currentOffSet
                            });
                            if (nextResponse != null)
                            {
                                // add conversations to the main conversations response
                                // if there are more conversations to be returned repeat the call with new offset
                                fullResponse.Messages?.AddRange(nextResponse.Messages);
                                // The most recent page that carried an ETag sets the merged
                                // response's ETag, so it matches the last state seen.
                                if (nextResponse.ETag != null)
                                    fullResponse.ETag = nextResponse.ETag;

                            }

                            // The latest page's flag decides whether the loop continues.
                            more = nextResponse.More;

                        }
                        catch (Exception ex)
                        {
                            // The failing page is logged and the exception is rethrown. Pages
                            // already merged are discarded with the partial response.
                            Logger.LogException(ex);
                            more = false;
                            throw ex;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // A failure on any page, the first included, is logged here too and passed on to
                // the caller.
                Logger.LogException(ex);
                throw ex;
            }

            // The first page's object, now holding every page's messages and the last ETag seen.
            return fullResponse;
        }

        /// <summary>	
        /// This method is used to get Valrolio user's non empty conversations' messages, usually used for chat history retrieval	
        /// </summary>	
        /// <returns>	
        /// A Task of GetExistingConversationMessagesRseponse, containing the Valrolio conversation messages
        /// <para>
        /// This method automatically request refresh token if got 401 error (access token expired)
        /// </para>
        /// </returns>
        public static async Task<GetExistingConversationMessagesRseponse> GetExistingConversationMessages
         (GetExistingConversationMessagesRequest request, int refreshAccessTokenRetriesLimit = 3)
        {
            #region Request
            // A new message per attempt, since HttpClient will not send one message twice.
            var httpRequest = new HttpRequestMessage();
            // Set on this request only, so concurrent calls with different tokens don't overwrite
            // each other.
            httpRequest.Headers.Authorization
              = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", request.Access_token);

            // The conversation id is inserted into the path as given, with no escaping.
            string serviceUrl = "/chatscript/v3/conversations/" + request.ConversationId + "/messages";

            // Stays empty unless the response carries an ETag header. Only a non-empty value
            // replaces what the body deserialized.
            string ETag = "";

            // Example: Limit 50 and Offset 100 produce
            // /chatscript/v3/conversations/{id}/messages?limit=50&offset=100.
            if (!string.IsNullOrEmpty(request.Limit.ToString()))
                serviceUrl = serviceUrl + "?limit=" + request.Limit.ToString();

            // The offset is always joined with &, after the limit query.
            if (!string.IsNullOrEmpty(request.Offset.ToString()))
                serviceUrl = serviceUrl + "&offset=" + request.Offset.ToString();

            // GET sends no body, so the log shows an empty request body.
            LogHttpRequest(ValrolioServicesHostUri + serviceUrl, null);

            // Goes through SendAsync, which fills in method and relative address and sends on the
            // shared client.
            HttpResponseMessage response = await SendAsync(httpRequest, HttpMethod.Get, serviceUrl);

            #endregion

            // Read before any status check so it can be logged and put into exceptions.
            string responseContent = await response.Content.ReadAsStringAsync();
            var httpReponseCode = (int)response.StatusCode;
            LogHttpResponse(ValrolioServicesHostUri + serviceUrl, httpReponseCode, responseContent);


            #region TESTING 
            // testing purposes only
            if (ForceUnauthorizedResponseToTestRefreshAccessToken == true)
                response.StatusCode = System.Net.HttpStatusCode.Unauthorized;
            #endregion

            #region ERROR_RESPONSE
            // Status mapping: 404 throws ValrolioGenericException, 401 refreshes and retries while
            // allowed, and every other failure throws ValrolioGenericException.
            if (!response.IsSuccessStatusCode)
            {
                // A 404 is passed on with its code and body. There is no retry.
                if (httpReponseCode == 404)
                {
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    // REQUEST NEW ACCESS TOKEN IF REQUEST WAS UNAUTHORIZED AND WE HAVE NON EMPTY REFRESH TOKEN
                    if (!String.IsNullOrEmpty(CurrentUser.ValrolioSessionRefreshToken) && refreshAccessTokenRetriesLimit > 0)
                    {
                        // Worked budget with the default 3: refresh and retry with 2, then 1, then
                        // 0. A fourth 401 throws ValrolioUnauthorizedException, so there are at
                        // most three refreshes and four requests.
                        refreshAccessTokenRetriesLimit--;
                        // Refresh errors are swallowed inside RefreshValrolioUserSession. In that
                        // case CurrentUser keeps the old token, and the retry below uses up one
                        // more count.
                        await RefreshValrolioUserSession(CurrentUser.ValrolioSessionRefreshToken, refreshAccessTokenRetriesLimit);

                        // Overwrites the token in the caller's request object, so after a
                        // successful retry the caller's request holds the new access token.
                        request.Access_token = CurrentUser.ValrolioSessionAccessToken;
                        // The retry runs the whole method again, building a fresh request and
                        // applying the same status mapping.
                        return await GetExistingConversationMessages(request, refreshAccessTokenRetriesLimit);

                    }
                    else
                    {
                        // Reached when no refresh token is stored or the retry budget has reached
                        // zero.
                        throw new ValrolioUnauthorizedException(httpReponseCode, responseContent);
                    }
                }
                else
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
            }
            #endregion


            // Only the first value is kept when the header repeats.
            if (response.Headers.Contains("ETag"))
                ETag = response.Headers.GetValues("ETag").FirstOrDefault();


            // The rewrite adds __type entries so the polymorphic message values and inputs
            // deserialize into their concrete classes. If the rewrite fails, the original body
            // comes back.
            var recievedConversationsString = ModifyConversationJsonToContainTypeInformation(responseContent);

            // ServiceStack reads the __type keys added by the rewrite to choose the concrete
            // subclass for each value.
            var recievedConversations = JsonSerializer.DeserializeFromString
                                                   <GetExistingConversationMessagesRseponse>
                                                              (recievedConversationsString);

            // The header ETag wins over any ETag the body held. An empty header value keeps the
            // body's.
            if (!string.IsNullOrEmpty(ETag))
                recievedConversations.ETag = ETag;

            // Holds one page. The More flag tells GetAllExistingConversationMessages whether to
            // ask for the next one.
            return recievedConversations;

        }
        /// <summary>	
        /// This method is used to get all Valrolio user's conversations
        /// </summary>	
        /// <returns>	
        /// A Task of GetConversationsListResopnse, containing the Valrolio conversation
        /// </returns>
        public static async Task<GetConversationsListResopnse> GetAllConversationsList(string accessToken, string order)
        {
            // Same 50-item paging as GetAllExistingConversationMessages. Example: 75 conversations
            // come back as offsets 0 and 50, with 50 and 25 items.
            var pageSize = 50;
            GetConversationsListResopnse fullResponse;
            try
            {
                // get the first set of conversations, start from offset 0
                fullResponse = await GetConversationsList(new GetConversationsListRequest()
                {
                    Access_token = accessToken,
                    Limit = pageSize,
                    Order = order,
                    Offset = 0
                });
                // A null first page is returned as null with no further requests.
                if (fullResponse != null)
                {
                    // The first page's More flag decides whether paging continues.
                    var more = fullResponse.More;
                    var currentOffSet = 0;

                    while (more)
                    {
                        // Offsets run 50, 100, 150 for the second, third and fourth pages.
                        currentOffSet += pageSize;
                        try
                        {
                            // in each call, skip the conversation messages already returned from the previous call(s)
                            var nextResponse = await GetConversationsList(new GetConversationsListRequest()
                            {
                                Access_token = accessToken,
                                Limit = pageSize,
                                Offset = currentOffSet,
                                Order = order
                            });
                            if (nextResponse != null)
                            {
                                // add conversations to the main conversations response
                                // if there are more conversations to be returned repeat the call with new offset
                                fullResponse.Conversations?.AddRange(nextResponse.Conversations);
                                // Keeps the ETag from the most recent page that carried one.
                                if (nextResponse.ETag != null)
                                    fullResponse.ETag = nextResponse.ETag;

                            }

                            // The latest page's flag decides whether the loop continues.
                            more = nextResponse.More;

                        }
                        catch (Exception ex)
                        {
                            // Logs the failing page and rethrows. The partially merged list is not
                            // returned.
                            Logger.LogException(ex);
                            more = false;
                            throw ex;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any page's failure is logged again here and passed on to the caller.
                Logger.LogException(ex);
                throw ex;
            }

            // First page's object, holding all merged conversations.
            return fullResponse;
        }


        /// <summary>	
        /// This method is used to get Valrolio user's conversations, usually used for chat history retrieval	
        /// </summary>	
        /// <returns>	
        /// A Task of GetConversationsListResopnse, containing the Valrolio conversation
        /// <para>
        /// This method automatically request refresh token if got 401 error (access token expired)
        /// </para>
        /// </returns>
        public static async Task<GetConversationsListResopnse> GetConversationsList
           (GetConversationsListRequest request, int refreshAccessTokenRetriesLimit = 3)
        {
            #region Request
            // A new message is built on every attempt, including each retry after a 401.
            var httpRequest = new HttpRequestMessage();
            httpRequest.Headers.Authorization
              = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", request.Access_token);

            // No conversation id here: this path lists the user's conversations.
            string serviceUrl = "/chatscript/v3/conversations";

            string ETag = "";

            // Example: Limit 50, Offset 0 and a non-empty Order give
            // /chatscript/v3/conversations?limit=50&offset=0&order=<Order>.
            if (!string.IsNullOrEmpty(request.Limit.ToString()))
                serviceUrl = serviceUrl + "?limit=" + request.Limit.ToString();

            if (!string.IsNullOrEmpty(request.Offset.ToString()))
                serviceUrl = serviceUrl + "&offset=" + request.Offset.ToString();

            // An empty or null order leaves the parameter out. A non-empty value is appended
            // without URL-encoding.
            if (!string.IsNullOrEmpty(request.Order))
                serviceUrl = serviceUrl + "&order=" + request.Order;

            // Logged with a null body, since GET sends none.
            LogHttpRequest(ValrolioServicesHostUri + serviceUrl, null);

            // Sent through SendAsync on the shared client.
            HttpResponseMessage response = await SendAsync(httpRequest, HttpMethod.Get, serviceUrl);

            #endregion

            // Read before the status check so it can be logged and carried in exceptions.
            string responseContent = await response.Content.ReadAsStringAsync();
            var httpReponseCode = (int)response.StatusCode;
            LogHttpResponse(ValrolioServicesHostUri + serviceUrl, httpReponseCode, responseContent);

            #region TESTING 
            // testing purposes only
            if (ForceUnauthorizedResponseToTestRefreshAccessToken == true)
                response.StatusCode = System.Net.HttpStatusCode.Unauthorized;
            #endregion


            #region ERROR_RESPONSE
            // Mapping: 404 throws ValrolioGenericException, 401 refreshes and retries while the
            // budget lasts, and any other failure throws ValrolioGenericException.
            if (!response.IsSuccessStatusCode)
            {
                if (httpReponseCode == 404)
                {
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    // REQUEST NEW ACCESS TOKEN IF REQUEST WAS UNAUTHORIZED AND WE HAVE NON EMPTY REFRESH TOKEN

                    if (!String.IsNullOrEmpty(CurrentUser.ValrolioSessionRefreshToken) && refreshAccessTokenRetriesLimit > 0)
                    {
                        // Budget trace with the default 3: retries run with 2, 1 and 0. A 401 at 0
                        // throws ValrolioUnauthorizedException.
                        refreshAccessTokenRetriesLimit--;
                        // Errors inside the refresh are swallowed. If it fails, CurrentUser keeps
                        // the old token and the retry below spends another count.
                        await RefreshValrolioUserSession(CurrentUser.ValrolioSessionRefreshToken, refreshAccessTokenRetriesLimit);

                        // Writes the current token into the caller's request object before
                        // retrying.
                        request.Access_token = CurrentUser.ValrolioSessionAccessToken;
                        return await GetConversationsList(request, refreshAccessTokenRetriesLimit);

                    }
                    else
                    {
                        // Reached when no refresh token is stored or the budget is used up.
                        throw new ValrolioUnauthorizedException(httpReponseCode, responseContent);
                    }
                }
                else
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
            }
            #endregion


            // First value of the ETag header. If the header is absent, ETag stays empty.
            if (response.Headers.Contains("ETag"))
                ETag = response.Headers.GetValues("ETag").FirstOrDefault();


            // Although this response lists conversations, it goes through the same rewrite. The
            // rewrite only touches a top-level messages array and leaves the rest of the body as
            // it is.
            var recievedConversationsString = ModifyConversationJsonToContainTypeInformation(responseContent);

            // Deserialization relies on the __type keys the rewrite added where messages exist.
            var recievedConversations = JsonSerializer.DeserializeFromString
                                           <GetConversationsListResopnse>
                                                      (recievedConversationsString);

            // Only a non-empty header value replaces an ETag taken from the body.
            if (!string.IsNullOrEmpty(ETag))
                recievedConversations.ETag = ETag;

            return recievedConversations;

        }

        /// <summary>	
        /// This method is used to initiate anew triage bot session and start chatting with Valrolio bot	
        /// <para>
        /// .it optionally accepts either 'Flow Id' or 'Conversation Id' if the purpose is to initiate a symptom-checker related session
        /// </para>
        /// </summary>	
        /// <returns>	
        /// A Task of InitiateNewTriageBotResponse, containing the Valrolio user's conversation
        /// <para>
        /// This method automatically request refresh token if got 401 error (access token expired)
        /// </para>
        /// </returns>
        public static async Task<InitiateNewTriageBotResponse> InitiateNewTriageBotAsync
            (InitiateNewTriageBotRequest request, int refreshAccessTokenRetriesLimit = 3)
        {
            #region Request
            // A new message each attempt, because a sent request message cannot be sent again.
            var httpRequest = new HttpRequestMessage();
            httpRequest.Headers.Authorization
             = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", request.Access_token);

            // Per request, so the language follows the app locale at call time: "ar-SA" for
            // Arabic, otherwise "en-GB".
            httpRequest.Headers.Add("Accept-Language", Accept_Language);

            // POST to the conversations collection creates a new conversation, where the GET above
            // lists them.
            string serviceUrl = "/chatscript/v3/conversations";

            string jsonRequestString = "";

            // With no flow id the body is an empty JSON object. A flow id switches to a
            // healthcheck start request.
            if (request.Healthcheck_FlowId.IsNullOrEmpty())
            {
                // Literal empty object, so the POST always has a JSON body.
                jsonRequestString = "{}";
            }
            else
            {
                // Builds a typed healthcheck body: type "healthcheck", the flow id, and the
                // skip-previously-answered flag taken from the request.
                jsonRequestString = new BHealthcheckRequest()
                {
                    Type = "healthcheck",
                    Data = new HealthcheckDataParams
                    {
                        Flow_id = request.Healthcheck_FlowId,
                        Flags = new HealthcheckFlags() { SkipPreviously_answered = request.HealthcheckSkipPreviousAnswered }
                    }
                }.ToSafeJson();
            }

            // Built before logging. The same text is both logged and sent.
            var stringContent = new StringContent(jsonRequestString, Encoding.UTF8, "application/json");
            LogHttpRequest(ValrolioServicesHostUri + serviceUrl, jsonRequestString);

            // POST with the JSON body through the shared client.
            HttpResponseMessage response = await SendAsync(httpRequest, HttpMethod.Post, serviceUrl, stringContent);

            #endregion

            // Read before the status check so it can be logged and carried in exceptions.
            string responseContent = await response.Content.ReadAsStringAsync();
            var httpReponseCode = (int)response.StatusCode;
            LogHttpResponse(ValrolioServicesHostUri + serviceUrl, httpReponseCode, responseContent);

            #region TESTING 
            // testing purposes only
            if (ForceUnauthorizedResponseToTestRefreshAccessToken == true)
                response.StatusCode = System.Net.HttpStatusCode.Unauthorized;
            #endregion


            #region ERROR_RESPONSE
            // Mapping: 400 throws ValrolioGenericException, 401 refreshes and retries while
            // allowed, and any other failure throws ValrolioGenericException.
            if (!response.IsSuccessStatusCode)
            {
                // A 400 is thrown without a retry.
                if (httpReponseCode == 400)
                {
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    // REQUEST NEW ACCESS TOKEN IF REQUEST WAS UNAUTHORIZED AND WE HAVE NON EMPTY REFRESH TOKEN
                    if (!String.IsNullOrEmpty(CurrentUser.ValrolioSessionRefreshToken) && refreshAccessTokenRetriesLimit > 0)
                    {
                        // Same budget as the other calls: with the default 3, at most three
                        // refreshes and four POSTs. Each retry POSTs the same body again.
                        refreshAccessTokenRetriesLimit--;
                        await RefreshValrolioUserSession(CurrentUser.ValrolioSessionRefreshToken, refreshAccessTokenRetriesLimit);

                        // Updates the caller's request with the refreshed token before the
                        // recursive call.
                        request.Access_token = CurrentUser.ValrolioSessionAccessToken;
                        return await InitiateNewTriageBotAsync(request, refreshAccessTokenRetriesLimit);

                    }
                    else
                    {
                        // No refresh token stored, or the budget is spent.
                        throw new ValrolioUnauthorizedException(httpReponseCode, responseContent);
                    }
                }
                else
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
            }
            #endregion

            // Stays empty when no ETag header comes back. Unlike the list calls, nothing from the
            // body can fill it, so the response always gets this value.
            var ETag = "";

            // Only the first value is kept when the header repeats.
            if (response.Headers.Contains("ETag"))
                ETag = response.Headers.GetValues("ETag").FirstOrDefault();


            // Adds __type to each message value, input and choice action so the container
            // deserializes them polymorphically.
            var recievedConversationsString = ModifyConversationJsonToContainTypeInformation(responseContent);

            // The whole conversation body, its messages included, is read into one
            // ConversationJsonContainer.
            var recievedConversations = JsonSerializer.DeserializeFromString
                                           <ConversationJsonContainer>
                                                      (recievedConversationsString);

            // The ETag returned here is what a later Say, Undo or Rate call sends back as
            // If-Match.
            return new InitiateNewTriageBotResponse
            {
                ETag = ETag,
                Result = recievedConversations,
            };

        }

        /// <summary>	
        /// This method is used to refresh the user's Valrolio session, Most likely to happen after the user access token has expired	
        /// </summary>	
        /// <returns>	
        /// A Task of RefreshTokenResponse, containing the user's Valrolio session updated date
        /// </returns>
        private static async Task<RefreshTokenResponse> RefreshValrolioUserSession(string refreshToken, int retryNumber)
        {
            // retryNumber is the budget left after the caller's decrement, e.g. 2 on the first
            // refresh from the default 3. It is used only in this log line.
            Logger.Log($"\n============ Retrying Valrolio Refresh Access Token Count #{retryNumber} ============\n");
            // Stays null when the refresh throws, and that null is what the caller gets back.
            RefreshTokenResponse refreshUserSession = null;

            try
            {
                // Reads the refresh token from CurrentUser rather than from the refreshToken
                // parameter. Every caller here passes that same value.
                refreshUserSession = await RefreshAccessTokenAsync(CurrentUser.ValrolioSessionRefreshToken);

                // Nothing in CurrentUser changes when the service returns a body with no session.
                if (refreshUserSession.Result != null)
                {
                    // All four session fields are replaced together, so the next request and the
                    // next refresh use the new pair.
                    CurrentUser.ValrolioSessionAccessToken = refreshUserSession.Result.Access_token;
                    CurrentUser.ValrolioSessionRefreshToken = refreshUserSession.Result.Refresh_token;
                    CurrentUser.ValrolioSessionTokenType = refreshUserSession.Result.Token_type;
                    // Stored in its string form.
                    CurrentUser.ValrolioSessionExpiresIn = refreshUserSession.Result.Expires_in.ToString();
                }
            }
            catch (Exception ex)
            {
                // Swallowed, so the caller goes on to retry with whatever access token CurrentUser
                // still holds. A refresh that keeps failing makes the caller spend its retries and
                // end with ValrolioUnauthorizedException.
                Logger.LogException(ex);
            }

            // null after a failed refresh. The callers ignore the return value and read
            // CurrentUser instead.
            return refreshUserSession;
        }

        /// <summary>	
        /// This method is used to modify a Valrolio user's Conversation json string response to read and map which object type is which	
        /// </summary>	
        /// <returns>	
        /// A modified Json string of Valrolio user's conversation
        /// </returns>
        private static string ModifyConversationJsonToContainTypeInformation(string jsonString)
        {
            // Starts as the input, so if parsing or rewriting throws before the result is
            // serialized, the original body is returned unchanged.
            var modifiedJsonString = jsonString;
            // ServiceStack's JsonObject keeps each value as its raw JSON text, which is why every
            // nested object below is rewritten and then stored back as a string.
            JsonObject responseJsonObject = null;
            try
            {
                // Invalid JSON throws into the catch below, and the original string comes back.
                responseJsonObject = JsonObject.Parse(jsonString);

                if (responseJsonObject != null)
                {
                    // Modify Json string to be deserializaed as BMessageValue class with jsondeserializer and dataContract for polymorphism support
                    // add "__type" = "namespace.csclass" as a key/value pair to the original Json Object

                    JsonArrayObjects messagesJsonArray = responseJsonObject.ArrayObjects("messages");

                    // modify json message objects in the messages json array to be able to detrmine which element is of what type based on the message[i].Type property
                    if (messagesJsonArray != null)
                    {
                        // Each message is rewritten in place. Its value always gets a __type, and
                        // its input does when the input has params.
                        for (var i = 0; i < messagesJsonArray.Count; ++i)
                        {
                            // item and messagesJsonArray[i] are the same object, so writes through
                            // either name change the array entry.
                            JsonObject item = messagesJsonArray[i];
                            // The type field's text selects the class; it is compared as an exact
                            // string.
                            var type = item["type"];
                            var itemType = "";

                            #region MESSAGE_VALUE

                            // Only "text", "leaflet" and "diagnosis" get a class name. Any other
                            // type leaves __type as the empty string.
                            if (type == "text")
                            {
                                // ToTypeString gives the type name that ServiceStack's
                                // deserializer looks up when it finds __type.
                                itemType = typeof(BTextMessageValue).ToTypeString();
                            }
                            else if (type == "leaflet")
                            {
                                itemType = typeof(BLeafletMessageValue).ToTypeString();
                            }
                            else if (type == "diagnosis")
                            {
                                itemType = typeof(BDiagnosisMessageValue).ToTypeString();
                            }

                            // The message's value object, which receives the __type key.
                            var value = item.Object("value");

                            // A new object is built so that __type comes first, since ServiceStack
                            // only honours __type when it is the first property of an object.
                            var modifiedMessageValue = new JsonObject();
                            modifiedMessageValue.Add("__type", itemType);

                            // Copies every original key after __type, with each value kept as its
                            // raw JSON text.
                            foreach (var messageValueKeyValue in value)
                            {
                                var currentExistingValue = value.Get(messageValueKeyValue.Key);
                                modifiedMessageValue.Add(messageValueKeyValue.Key, currentExistingValue);
                            }

                            // Stored back as serialized text, which is how JsonObject holds nested
                            // objects.
                            messagesJsonArray[i]["value"] = modifiedMessageValue.ToSafeJson();

                            #endregion


                            #region DA_INPUT
                            // Reset so the value's type name does not carry over to the input.
                            itemType = "";
                            // Messages without an input object skip the input rewrite entirely.
                            JsonObject DAInput = item.Object("input");

                            if (DAInput != null)
                            {
                                // The params object is the part that gets the __type. An input
                                // without params is left as it is.
                                var inputParams = DAInput.Object("params");
                                #region INPUT CONTENT
                                if (inputParams != null)
                                {
                                    // The input's own type field decides the params class.
                                    var typeString = DAInput["type"];

                                    // "choices" maps to BChoicesInputParams and "date" to
                                    // BDateInputParams. Any other type leaves __type empty.
                                    if (typeString == "choices")
                                    {
                                        itemType = typeof(BChoicesInputParams).ToTypeString();
                                    }
                                    if (typeString == "date")
                                    {
                                        itemType = typeof(BDateInputParams).ToTypeString();
                                    }


                                    // New object so __type can be placed first, as with the
                                    // message value.
                                    var modifiedDAInput = new JsonObject();

                                    #region INPUT PARAMS
                                    modifiedDAInput.Add("__type", itemType);
                                    foreach (var DAInput_Param in inputParams)
                                    {
                                        // JsonObject is a string dictionary, so the cast reads
                                        // each parameter's raw JSON text and copies it unchanged.
                                        modifiedDAInput.Add(DAInput_Param.Key, ((Dictionary<string, string>)inputParams)[DAInput_Param.Key]);
                                    }
                                    #endregion

                                    #region SELECTED CHOICES
                                    // Only choice inputs have actions that need their own type
                                    // information.
                                    if (typeString == "choices")
                                    {
                                        // The choices array read from the rebuilt params, so the
                                        // updated array can be written back into them below.
                                        var choices = modifiedDAInput.ArrayObjects("choices");
                                        for (var choiceIndex = 0; choiceIndex < choices.Count; ++choiceIndex)
                                        {
                                            // Choices without an action object are left unchanged.
                                            var choiceAction = choices[choiceIndex].Object("action");
                                            if (choiceAction != null)
                                            {
                                                var choiceType = choiceAction["type"];
                                                // An action without a type is skipped and keeps its
                                                // original text.
                                                if (choiceType != null)
                                                {
                                                    // phone, email and appview each select their action
                                                    // class for the action's data object.
                                                    switch (choiceType)
                                                    {
                                                        case "phone":
                                                            {
                                                                itemType = typeof(BInputChoicePhoneAction).ToTypeString();
                                                                break;
                                                            }
                                                        case "email":
                                                            {
                                                                itemType = typeof(BInputChoiceEmailAction).ToTypeString();
                                                                break;
                                                            }
                                                        case "appview":
                                                            {
                                                                itemType = typeof(BInputChoiceAppViewAction).ToTypeString();
                                                                break;
                                                            }
                                                    }

                                                    // Only the data object gets the __type. The action's
                                                    // own keys stay as they were.
                                                    var data = choiceAction.Object("data");
                                                    if (data != null)
                                                    {
                                                        var modifiedData = new JsonObject();
                                                        // __type again goes first so ServiceStack can pick
                                                        // the subclass.
                                                        modifiedData.Add("__type", itemType);

                                                        foreach (var dataKeyValue in data)
                                                        {
                                                            var currentExistingValue = data.Get(dataKeyValue.Key);
                                                            modifiedData.Add(dataKeyValue.Key, currentExistingValue);
                                                        }
                                                        // The rebuilt data goes back into the action as
                                                        // serialized text.
                                                        choiceAction["data"] = modifiedData.ToJson();


                                                        // The choice entry is updated only when its action
                                                        // has data. Actions without data keep their original
                                                        // text.
                                                        choices[choiceIndex]["action"] = choiceAction.ToJson();
                                                    }
                                                }
                                            }
                                        }
                                        // The rewritten choices replace the copy inside the
                                        // rebuilt params.
                                        modifiedDAInput["choices"] = choices.ToJson();
                                    }
                                    #endregion

                                    // Rebuilt params go back into the input, and the input back
                                    // into the message, each as serialized text.
                                    DAInput["params"] = modifiedDAInput.ToJson();
                                    messagesJsonArray[i]["input"] = DAInput.ToJson();

                                }
                                #endregion
                            }

                            #endregion

                        }
                        var modifiedMessagesJsonArray = messagesJsonArray.ToJson();
                        // Turns each doubled backslash before u back into one, so the escape reads
                        // as a single unicode escape when deserialized.
                        modifiedMessagesJsonArray = modifiedMessagesJsonArray.ReplaceAll(@"\\u", @"\u");
                        // The messages array is swapped in as text, like every other nested value
                        // in JsonObject.
                        responseJsonObject["messages"] = modifiedMessagesJsonArray;
                    }



                }

                // Serializes the whole object, including untouched top-level fields such as
                // status, into the string that is returned.
                modifiedJsonString = responseJsonObject.ToJson();

                #region ABERRANT_LINE_BREAKS
                // HANDLE ABERRANT LINE BREAKS 
                modifiedJsonString = Regex.Replace(modifiedJsonString, @"\\r\\n?|\\n", Environment.NewLine);
                #endregion

                // Logs the rewritten body under the same switch as request and response logging.
                if (logValrolioRequests == true)
                {
                    Logger.Log("\n=================================\n" +
                    "Modified Valrolio Conversation JSON String :\n" +
                    $"\'{modifiedJsonString}\'\n" +
                  "=================================");
                }
            }
            catch (Exception ex)
            {
                // A failure before the final serialization leaves the original input. One after it
                // leaves the rewritten text.
                Logger.LogException(ex);
            }
            // Either the rewritten JSON or the input as received, and never null unless the input
            // was null.
            return modifiedJsonString;
        }


        /// <summary>	
        /// This method is used send input message to an existing chatbot conversation	
        /// </summary>	
        /// <returns>	
        /// A Task of InitiateNewTriageBotResponse, containing the Valrolio user's conversation
        /// <para>
        /// This method automatically request refresh token if got 401 error (access token expired)
        /// </para>
        /// </returns>
        public static async Task<InitiateNewTriageBotResponse> Say(SendMessagetoBotSessionRequest request, int refreshAccessTokenRetriesLimit = 3)
        {
            #region Request
            // New message per attempt, as each retry after a 401 sends it again.
            var httpRequest = new HttpRequestMessage();
            httpRequest.Headers.Authorization
              = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", request.Access_token);

            // If-Match carries the conversation's last ETag. The service answers 412 when the
            // conversation has changed since then.
            // This skips header format checks, so the ETag string is sent exactly as it was
            // received. A null Etag adds no header.
            httpRequest.Headers.TryAddWithoutValidation("If-Match", request.Etag);

            // Reply text from the bot follows the app locale at call time.
            httpRequest.Headers.Add("Accept-Language", Accept_Language);



            var jsonRequestString = "";
            // ExcludeTypeInfo keeps __type keys out of the serialized message. The setting applies
            // only inside this block and is dropped when the scope is disposed.
            using (JsConfig.CreateScope("ExcludeTypeInfo:true"))
            {
                // Only request.Message is serialized into the body. The token, ETag and
                // conversation id travel in headers and the URL.
                jsonRequestString = JsonSerializer.SerializeToString(request.Message);
            }
            // The conversation id is inserted into the path unescaped.
            string serviceUrl = "/chatscript/v3/conversations/" + request.Conversation_ID + "/say";

            // The logged body is the exact text that is sent.
            LogHttpRequest(ValrolioServicesHostUri + serviceUrl, jsonRequestString);

            var stringContent = new StringContent(jsonRequestString, Encoding.UTF8, "application/json");
            // POST with the message body. The If-Match header holds the ETag from the previous
            // conversation response.
            HttpResponseMessage response = await SendAsync(httpRequest, HttpMethod.Post, serviceUrl, stringContent);


            #endregion

            // Read before the status check for logging and for the exceptions.
            string responseContent = await response.Content.ReadAsStringAsync();
            var httpReponseCode = (int)response.StatusCode;
            LogHttpResponse(ValrolioServicesHostUri + serviceUrl, httpReponseCode, responseContent);

            #region ERROR_RESPONSE
            // 400, 404 and 412 each throw ValrolioGenericException with their code, 401 refreshes
            // and retries while allowed, and anything else throws ValrolioGenericException.
            if (!response.IsSuccessStatusCode)
            {
                if (httpReponseCode == 400)
                {
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
                }
                else if (httpReponseCode == 404)
                {
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
                }
                // contect updated since sending message
                else if (httpReponseCode == 412)
                {
                    // Callers can tell this case apart only by the exception's code 412, since the
                    // type is the same as for other errors.
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    // REQUEST NEW ACCESS TOKEN IF REQUEST WAS UNAUTHORIZED AND WE HAVE NON EMPTY REFRESH TOKEN
                    if (!String.IsNullOrEmpty(CurrentUser.ValrolioSessionRefreshToken) && refreshAccessTokenRetriesLimit > 0)
                    {
                        // With the default budget of 3, the message is POSTed at most four times,
                        // each time with the same If-Match value.
                        refreshAccessTokenRetriesLimit--;
                        await RefreshValrolioUserSession(CurrentUser.ValrolioSessionRefreshToken, refreshAccessTokenRetriesLimit);

                        // Writes the new token into the caller's request before the retry.
                        request.Access_token = CurrentUser.ValrolioSessionAccessToken;
                        return await Say(request, refreshAccessTokenRetriesLimit);

                    }
                    else
                    {
                        // No refresh token stored, or no retries left.
                        throw new ValrolioUnauthorizedException(httpReponseCode, responseContent);
                    }
                }
                else
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
            }
            #endregion

            // Empty unless the response has an ETag header.
            var ETag = "";

            if (response.Headers.Contains("ETag"))
                ETag = response.Headers.GetValues("ETag").FirstOrDefault();

            // reconstruct json message to derserialize values and support polymorphism in Json
            var recievedConversationsString = ModifyConversationJsonToContainTypeInformation(responseContent);

            // The reply's whole conversation, with polymorphic values resolved through the __type
            // keys.
            var recievedConversations = JsonSerializer.DeserializeFromString
                                           <ConversationJsonContainer>
                                                      (recievedConversationsString);

            // Status is copied up from the conversation so callers need not open Result.
            var sendMessageResponse = new InitiateNewTriageBotResponse
            {
                ETag = ETag,
                Result = recievedConversations,
                Status = recievedConversations.Status,
            };

            // Always true when ETag is non-empty, and the value is already set in the initializer,
            // so the response is unchanged.
            if (!string.IsNullOrEmpty(ETag))
                sendMessageResponse.ETag = ETag;

            // The returned ETag is what the next Say must send as If-Match.
            return sendMessageResponse;
        }

        /// <summary>	
        /// This method is used to rate a bot message by the end user	
        /// </summary>	
        /// <returns>	
        /// A Task of RateBotMessageResponse, containing the rating response
        /// </returns>
        public static async Task<RateBotMessageResponse> RateBotMessage(RateBotMessageRequest Request)
        {
            #region Request
            // Unlike Say, this call has no retry parameter, so a 401 is not followed by a refresh.
            var httpRequest = new HttpRequestMessage();
            httpRequest.Headers.Authorization
              = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", Request.Access_token);

            // Sent exactly as given. A null Etag adds no If-Match header.
            httpRequest.Headers.TryAddWithoutValidation("If-Match", Request.Etag);

            httpRequest.Headers.Add("Accept-Language", Accept_Language);

            //Create Json String from Request Object
            var jsonrequest = new { rate = Request.Value, comment = Request.Comment };
            // The body holds only the rating value and comment. Conversation and message ids go in
            // the path.
            var jsonString = jsonrequest.ToSafeJson();

            // Request URL
            string serviceUrl = "/chatscript/v3/conversations/" + Request.ConversationId + "/messages/" + Request.MessageId + "/rate";

            // Logged with the full URL and the exact body sent.
            LogHttpRequest(ValrolioServicesHostUri + serviceUrl, jsonString);

            // Set String Content to be added in POST http
            var stringContent = new StringContent(jsonString, Encoding.UTF8, "application/json");

            // POST through the shared client with the per-request headers.
            HttpResponseMessage response = await SendAsync(httpRequest, HttpMethod.Post, serviceUrl, stringContent);

            #endregion

            // Read before the status check so it can be logged and carried in exceptions.
            string responseContent = await response.Content.ReadAsStringAsync();
            var httpReponseCode = (int)response.StatusCode;

            LogHttpResponse(ValrolioServicesHostUri + serviceUrl, httpReponseCode, responseContent);

            #region ERROR_RESPONSE
            // Every failure, 400 and 401 included, throws ValrolioGenericException. A 401 here is
            // never turned into ValrolioUnauthorizedException.
            if (!response.IsSuccessStatusCode)
            {
                if (httpReponseCode == 400)
                {
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
                }
                else
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
            }
            #endregion

            // Stays empty when the response has no ETag header.
            var ETag = "";

            if (response.Headers.Contains("ETag"))
                ETag = response.Headers.GetValues("ETag").FirstOrDefault();


            // The rating result comes straight from the body.
            var rateResponse = JsonSerializer.DeserializeFromStream<RateBotMessageResponse>
                              (new MemoryStream(Encoding.UTF8.GetBytes(responseContent)));
            // Always overwritten, with the empty string when the header is absent.
            rateResponse.Etag = ETag;
            return rateResponse;
        }

        /// <summary>	
        /// This method is used to report that encountered a harmful message from the chatbot that may cause danger to health	
        /// </summary>	
        /// <returns>	
        /// A Task of ReportBotMessageResponse, containing the reporting response
        /// </returns>
        public static async Task<ReportBotMessageResponse> ReportBotMessage(ReportBotMessageRequest Request)
        {
            #region Request
            // Like RateBotMessage, this call has no refresh-and-retry path.
            var httpRequest = new HttpRequestMessage();
            httpRequest.Headers.Authorization
              = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", Request.Access_token);

            httpRequest.Headers.Add("Accept-Language", Accept_Language);

            //Create Json String from Request Object

            var jsonString = new ReportMessageDto() { Comment = Request.Comment, Issue = Request.Issue }.ToJson();
            // The body is the serialized ReportMessageDto holding the comment and issue.
            var stringContent = new StringContent(jsonString, Encoding.UTF8, "application/json");

            // Request URL
            string serviceUrl = "/chatscript/v3/conversations/" + Request.ConversationId + "/messages/" + Request.MessageId + "/report";

            // Logs the full URL and the report body.
            LogHttpRequest(ValrolioServicesHostUri + serviceUrl, jsonString);

            // POST with no If-Match header, so a report is not tied to a conversation version.
            HttpResponseMessage response = await SendAsync(httpRequest, HttpMethod.Post, serviceUrl, stringContent);

            #endregion

            // Read before the status check for logging and the exception.
            string responseContent = await response.Content.ReadAsStringAsync();
            var httpReponseCode = (int)response.StatusCode;

            LogHttpResponse(ValrolioServicesHostUri + serviceUrl, httpReponseCode, responseContent);

            #region ERROR_RESPONSE
            // Every failure, 401 included, throws ValrolioGenericException with its status code
            // and body.
            if (!response.IsSuccessStatusCode)
            {
                if (httpReponseCode == 400)
                {
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
                }
                else
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
            }
            #endregion



            // The body is deserialized directly into the response type. No ETag is read here.
            return JsonSerializer.DeserializeFromStream<ReportBotMessageResponse>
                               (new MemoryStream(Encoding.UTF8.GetBytes(responseContent)));

        }


        /// <summary>	
        /// This method is used to delete an existing Valrolio user's conversation		
        /// </summary>	
        /// <returns>	
        /// A Task of DeletBotSessionResponse, containing the deleting response
        /// </returns>
        public static async Task<DeletBotSessionResponse> DeleteBotSession(DeletBotSessionRequest Request)
        {
            #region Request
            // No retry path: a 401 ends in ValrolioGenericException.
            var httpRequest = new HttpRequestMessage();
            httpRequest.Headers.Authorization
              = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", Request.Access_token);

            // DELETE on the conversation resource itself, with the id inserted unescaped.
            string serviceUrl = "/chatscript/v3/conversations/" + Request.ConversationId;

            // DELETE carries no body, so the log shows none.
            LogHttpRequest(ValrolioServicesHostUri + serviceUrl, null);

            // No If-Match is sent, so the delete does not depend on the conversation's current
            // ETag.
            HttpResponseMessage response = await SendAsync(httpRequest, HttpMethod.Delete, serviceUrl);

            #endregion


            // Read before the status check for logging and the exception.
            string responseContent = await response.Content.ReadAsStringAsync();
            var httpReponseCode = (int)response.StatusCode;

            LogHttpResponse(ValrolioServicesHostUri + serviceUrl, httpReponseCode, responseContent);


            #region ERROR_RESPONSE
            // Any non-2xx status throws ValrolioGenericException. No status gets special handling.
            if (!response.IsSuccessStatusCode)
            {
                throw new ValrolioGenericException(httpReponseCode, responseContent);
            }
            #endregion


            // The service's reply body is returned deserialized.
            return JsonSerializer.DeserializeFromStream<DeletBotSessionResponse>
                    (new MemoryStream(Encoding.UTF8.GetBytes(responseContent)));
        }


        /// <summary>	
        /// This method is used to revert back and continue from the previous last chatbot message	
        /// </summary>	
        /// <returns>	
        /// A Task of RevertLastMessageResponse, containing the reverting response
        /// </returns>
        public static async Task<RevertLastMessageResponse> UndoLastChatbotMessage(RevertLastMessageRequest Request)
        {
            #region Request
            // No retry path. Every failure other than 400 ends in ValrolioGenericException.
            var httpRequest = new HttpRequestMessage();
            httpRequest.Headers.Authorization
              = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", Request.Access_token);

            // Undo carries the conversation's last ETag. A null Etag sends no header.
            httpRequest.Headers.TryAddWithoutValidation("If-Match", Request.Etag);

            // The conversation returned after the undo comes in the app's language.
            httpRequest.Headers.Add("Accept-Language", Accept_Language);

            // The conversation id is inserted into the path unescaped.
            string serviceUrl = "/chatscript/v3/conversations/" + Request.ConversationId + "/undo";

            // No body is sent, so the log shows none.
            LogHttpRequest(ValrolioServicesHostUri + serviceUrl, null);

            // POST with null content: the If-Match header and the path are all the request
            // carries.
            HttpResponseMessage response = await SendAsync(httpRequest, HttpMethod.Post, serviceUrl, null);

            #endregion

            // Read before the status check for logging and the exceptions.
            string responseContent = await response.Content.ReadAsStringAsync();
            var httpReponseCode = (int)response.StatusCode;
            LogHttpResponse(ValrolioServicesHostUri + serviceUrl, httpReponseCode, responseContent);

            #region ERROR_RESPONSE
            if (!response.IsSuccessStatusCode)
            {
                // A 400 is the only status given its own type,
                // ValrolioConversationNotUndoableException, so callers can catch that case apart
                // from other errors.
                if (httpReponseCode == 400)
                {
                    throw new ValrolioConversationNotUndoableException(httpReponseCode, responseContent);
                }
                else if (httpReponseCode == 404)
                {
                    // 404 and every other failure share ValrolioGenericException, differing only
                    // in code and body.
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
                }
                else
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
            }
            #endregion

            // Deserialized before the headers are read, so a body ETag is present first and may be
            // overridden below.
            var undoResponse = JsonSerializer.DeserializeFromStream<RevertLastMessageResponse>(new MemoryStream(Encoding.UTF8.GetBytes(responseContent)));

            var ETag = "";

            if (response.Headers.Contains("ETag"))
                ETag = response.Headers.GetValues("ETag").FirstOrDefault();

            // A non-empty header ETag replaces the body's. A missing header keeps whatever the
            // body held.
            if (!string.IsNullOrEmpty(ETag))
                undoResponse.ETag = ETag;


            // Its ETag is the value to send as If-Match on the next Say or Undo.
            return undoResponse;
        }

        /// <summary>	
        /// This method is used to get a healthcheck flow's status		
        /// </summary>	
        /// <returns>	
        /// A Task of HealthcheckFlowStatusResponse, containing the healthcheck flow's status and flow Id
        /// </returns>
        public static async Task<HealthcheckFlowStatusResponse> GetUserFlowStatus
                (HealthcheckFlowStatusRequest request, int refreshAccessTokenRetriesLimit = 3)
        {
            #region Request
            // No Accept-Language is sent here, unlike the other healthcheck calls.
            var httpRequest = new HttpRequestMessage();
            httpRequest.Headers.Authorization
              = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", request.Access_token);

            // Fixed path with no query string. The bearer token identifies the user whose flow
            // status is read.
            string serviceUrl = "/healthcheck/v2/flows/status";
            // GET sends no body, so the log shows none.
            LogHttpRequest(ValrolioServicesHostUri + serviceUrl, null);
            HttpResponseMessage response = await SendAsync(httpRequest, HttpMethod.Get, serviceUrl);

            #endregion

            // Read before the status check for logging and exceptions.
            string responseContent = await response.Content.ReadAsStringAsync();
            var httpReponseCode = (int)response.StatusCode;
            LogHttpResponse(ValrolioServicesHostUri + serviceUrl, httpReponseCode, responseContent);


            #region TESTING 
            // testing purposes only
            if (ForceUnauthorizedResponseToTestRefreshAccessToken == true)
                response.StatusCode = System.Net.HttpStatusCode.Unauthorized;
            #endregion


            #region ERROR_RESPONSE
            // Mapping: 422 and 400 throw ValrolioGenericException, 401 refreshes and retries while
            // allowed, and anything else throws ValrolioGenericException.
            if (!response.IsSuccessStatusCode)
            {
                if (httpReponseCode == 422)
                {
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
                }
                else if (httpReponseCode == 400)
                {
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    // REQUEST NEW ACCESS TOKEN IF REQUEST WAS UNAUTHORIZED AND WE HAVE NON EMPTY REFRESH TOKEN
                    if (!String.IsNullOrEmpty(CurrentUser.ValrolioSessionRefreshToken) && refreshAccessTokenRetriesLimit > 0)
                    {
                        // Default budget 3: at most three refreshes and four GETs before
                        // ValrolioUnauthorizedException.
                        refreshAccessTokenRetriesLimit--;
                        await RefreshValrolioUserSession(CurrentUser.ValrolioSessionRefreshToken, refreshAccessTokenRetriesLimit);

                        // Updates the caller's request with the refreshed token.
                        request.Access_token = CurrentUser.ValrolioSessionAccessToken;
                        return await GetUserFlowStatus(request, refreshAccessTokenRetriesLimit);

                    }
                    else
                    {
                        // Reached with no stored refresh token or no retries left.
                        throw new ValrolioUnauthorizedException(httpReponseCode, responseContent);
                    }
                }
                else
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
            }
            #endregion


            // The body maps straight onto the response type. No type rewrite is applied.
            return JsonSerializer.DeserializeFromStream<HealthcheckFlowStatusResponse>
                                                (new MemoryStream(Encoding.UTF8.GetBytes(responseContent)));
        }


        /// <summary>	
        /// This method is used to get all initial healthcheck flows available		
        /// </summary>	
        /// <returns>	
        /// A Task of HealthcheckInitialFlowsResponse, containing the healthcheck flows
        /// </returns>
        public static async Task<HealthcheckInitialFlowsResponse> GetHealthCheckIntialFlows(HealthcheckInitialFlowsRequest request, int refreshAccessTokenRetriesLimit = 3)
        {
            #region Request
            // A fresh message per attempt, retries included.
            var httpRequest = new HttpRequestMessage();
            httpRequest.Headers.Authorization
              = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", request.Access_token);

            // Flow names and texts follow the locale at call time.
            httpRequest.Headers.Add("Accept-Language", Accept_Language);

            // Fixed path with no query string.
            string serviceUrl = "/healthcheck/v2/flows/initial";

            LogHttpRequest(ValrolioServicesHostUri + serviceUrl, null);


            // GET through the shared client.
            HttpResponseMessage response = await SendAsync(httpRequest, HttpMethod.Get, serviceUrl);
            #endregion

            // Read before the status check for logging and exceptions.
            string responseContent = await response.Content.ReadAsStringAsync();
            var httpReponseCode = (int)response.StatusCode;
            LogHttpResponse(ValrolioServicesHostUri + serviceUrl, httpReponseCode, responseContent);

            #region TESTING 
            // testing purposes only
            if (ForceUnauthorizedResponseToTestRefreshAccessToken == true)
                response.StatusCode = System.Net.HttpStatusCode.Unauthorized;
            #endregion


            #region ERROR_RESPONSE
            // Same mapping as GetUserFlowStatus: 422 and 400 throw at once, and 401 refreshes and
            // retries while the budget lasts.
            if (!response.IsSuccessStatusCode)
            {
                if (httpReponseCode == 422)
                {
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
                }
                else if (httpReponseCode == 400)
                {
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    // REQUEST NEW ACCESS TOKEN IF REQUEST WAS UNAUTHORIZED AND WE HAVE NON EMPTY REFRESH TOKEN
                    if (!String.IsNullOrEmpty(CurrentUser.ValrolioSessionRefreshToken) && refreshAccessTokenRetriesLimit > 0)
                    {
                        // Each refresh lowers the budget. A 401 with 0 left throws
                        // ValrolioUnauthorizedException.
                        refreshAccessTokenRetriesLimit--;
                        await RefreshValrolioUserSession(CurrentUser.ValrolioSessionRefreshToken, refreshAccessTokenRetriesLimit);

                        // Updates the caller's request before the recursive call.
                        request.Access_token = CurrentUser.ValrolioSessionAccessToken;
                        return await GetHealthCheckIntialFlows(request, refreshAccessTokenRetriesLimit);

                    }
                    else
                    {
                        // No refresh token stored, or no retries left.
                        throw new ValrolioUnauthorizedException(httpReponseCode, responseContent);
                    }
                }
                else
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
            }
            #endregion



            // The body is a JSON array, read as List<Flow> and wrapped as Result.
            var recievedFlows = JsonSerializer.DeserializeFromStream<List<Flow>>(new MemoryStream(Encoding.UTF8.GetBytes(responseContent)));

            return new HealthcheckInitialFlowsResponse()
            {
                Result = recievedFlows,
            };

        }

        /// <summary>	
        /// This method is used to get healthcheck category items	
        /// </summary>	
        /// <returns>	
        /// A Task of HealthCategoriesResponse, containing the healthcheck categories
        /// </returns>
        public static async Task<HealthCategoriesResponse> GetHealthCategories(HealthCategoriesRequest request, int refreshAccessTokenRetriesLimit = 3)
        {
            #region Request
            // New message per attempt, as each retry sends again.
            var httpRequest = new HttpRequestMessage();
            httpRequest.Headers.Authorization
              = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", request.Access_token);

            // Category texts follow the app locale.
            httpRequest.Headers.Add("Accept-Language", Accept_Language);

            // Filters are appended only when set. With none set, all categories are requested.
            string serviceUrl = "/healthcheck/v2/categories";


            // The separator depends on what is already there. Example: Types "a" and Fields "b"
            // give /healthcheck/v2/categories?types=a&fields=b, and Categories alone gives
            // ?categories=<value>.
            if (!string.IsNullOrEmpty(request.Types))
                serviceUrl = serviceUrl + (serviceUrl.Contains("?") ? "&" : "?") + "types=" + request.Types;

            // Values are appended as given, without URL-encoding.
            if (!string.IsNullOrEmpty(request.Categories))
                serviceUrl = serviceUrl + (serviceUrl.Contains("?") ? "&" : "?") + "categories=" + request.Categories;

            if (!string.IsNullOrEmpty(request.Fields))
                serviceUrl = serviceUrl + (serviceUrl.Contains("?") ? "&" : "?") + "fields=" + request.Fields;
            // Logged after every filter has been appended, so the log shows the exact URL.
            LogHttpRequest(ValrolioServicesHostUri + serviceUrl, null);

            // GET through the shared client.
            HttpResponseMessage response = await SendAsync(httpRequest, HttpMethod.Get, serviceUrl);

            #endregion

            // Read before the status check for logging and exceptions.
            string responseContent = await response.Content.ReadAsStringAsync();
            var httpReponseCode = (int)response.StatusCode;
            LogHttpResponse(ValrolioServicesHostUri + serviceUrl, httpReponseCode, responseContent);

            #region TESTING 
            // testing purposes only
            if (ForceUnauthorizedResponseToTestRefreshAccessToken == true)
                response.StatusCode = System.Net.HttpStatusCode.Unauthorized;
            #endregion


            #region ERROR_RESPONSE
            // Mapping: 400 throws ValrolioGenericException, 401 refreshes and retries while
            // allowed, and any other failure throws ValrolioGenericException.
            if (!response.IsSuccessStatusCode)
            {
                if (httpReponseCode == 400)
                {
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    // REQUEST NEW ACCESS TOKEN IF REQUEST WAS UNAUTHORIZED AND WE HAVE NON EMPTY REFRESH TOKEN
                    if (!String.IsNullOrEmpty(CurrentUser.ValrolioSessionRefreshToken) && refreshAccessTokenRetriesLimit > 0)
                    {
                        // Default budget 3: at most three refreshes and four GETs.
                        refreshAccessTokenRetriesLimit--;
                        await RefreshValrolioUserSession(CurrentUser.ValrolioSessionRefreshToken, refreshAccessTokenRetriesLimit);

                        // Writes the refreshed token into the caller's request.
                        request.Access_token = CurrentUser.ValrolioSessionAccessToken;
                        return await GetHealthCategories(request, refreshAccessTokenRetriesLimit);

                    }
                    else
                    {
                        // No refresh token stored, or the budget is spent.
                        throw new ValrolioUnauthorizedException(httpReponseCode, responseContent);
                    }
                }
                else
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
            }
            #endregion

            // Read with Newtonsoft.Json into a dictionary of HealthCategories keyed by the body's
            // top-level property names, where the other calls use ServiceStack.
            var receivedCategories = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, HealthCategories>>(responseContent);



            // Only HealthCategories is filled. HealthCategory stays unset.
            return new HealthCategoriesResponse()
            {
                HealthCategories = receivedCategories,
            };
        }



        /// <summary>	
        /// This method is used to get healthcheck category by Id	
        /// </summary>	
        /// <returns>	
        /// A Task of HealthCategoriesResponse, containing the healthcheck category
        /// </returns>
        public static async Task<HealthCategoriesResponse> GetHealthCategory(HealthCategoriesRequest request, int refreshAccessTokenRetriesLimit = 3)
        {
            // Checked before the request is built, so a missing id sends nothing.
            if (string.IsNullOrEmpty(request.Category_Id))
                throw new Exception("category Id is required");
            #region Request

            // The request object is the same type as for the list call, with Category_Id now
            // required.
            var httpRequest = new HttpRequestMessage();
            httpRequest.Headers.Authorization
              = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", request.Access_token);

            // Category texts follow the app locale.
            httpRequest.Headers.Add("Accept-Language", Accept_Language);

            // The id, already checked non-empty, is inserted into the path unescaped.
            string serviceUrl = "/healthcheck/v2/categories/" + request.Category_Id;
            // Logged before any fields query is added, so the request log shows the path alone
            // while the response log below shows the full URL.
            LogHttpRequest(ValrolioServicesHostUri + serviceUrl, null);

            // The first and only query parameter, so it always starts with ?.
            if (!string.IsNullOrEmpty(request.Fields))
                serviceUrl = serviceUrl + "?fields=" + request.Fields;

            // GET through the shared client.
            HttpResponseMessage response = await SendAsync(httpRequest, HttpMethod.Get, serviceUrl);

            #endregion

            // Read before the status check for logging and exceptions.
            string responseContent = await response.Content.ReadAsStringAsync();
            var httpReponseCode = (int)response.StatusCode;
            LogHttpResponse(ValrolioServicesHostUri + serviceUrl, httpReponseCode, responseContent);

            #region TESTING 
            // testing purposes only
            if (ForceUnauthorizedResponseToTestRefreshAccessToken == true)
                response.StatusCode = System.Net.HttpStatusCode.Unauthorized;
            #endregion


            #region ERROR_RESPONSE
            // Mapping: 400 throws ValrolioGenericException, 401 refreshes and retries while
            // allowed, and any other failure throws ValrolioGenericException.
            if (!response.IsSuccessStatusCode)
            {
                if (httpReponseCode == 400)
                {
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    // REQUEST NEW ACCESS TOKEN IF REQUEST WAS UNAUTHORIZED AND WE HAVE NON EMPTY REFRESH TOKEN
                    if (!String.IsNullOrEmpty(CurrentUser.ValrolioSessionRefreshToken) && refreshAccessTokenRetriesLimit > 0)
                    {
                        // Default budget 3: at most three refreshes and four GETs.
                        refreshAccessTokenRetriesLimit--;
                        await RefreshValrolioUserSession(CurrentUser.ValrolioSessionRefreshToken, refreshAccessTokenRetriesLimit);

                        // Updates the caller's request with the new token. Category_Id is
                        // unchanged, so the retry passes the same check.
                        request.Access_token = CurrentUser.ValrolioSessionAccessToken;
                        return await GetHealthCategory(request, refreshAccessTokenRetriesLimit);

                    }
                    else
                    {
                        // No refresh token stored, or no retries left.
                        throw new ValrolioUnauthorizedException(httpReponseCode, responseContent);
                    }
                }
                else
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
            }
            #endregion

            // Read with ServiceStack into a single HealthCategories.
            var recievedCategory = JsonSerializer.DeserializeFromStream<HealthCategories>(new MemoryStream(Encoding.UTF8.GetBytes(responseContent)));

            // Only HealthCategory is filled, unlike GetHealthCategories, which fills the
            // dictionary.
            return new HealthCategoriesResponse()
            {
                HealthCategory = recievedCategory,
            };
        }


        /// <summary>	
        /// This method is used to get medical condition item by Id	
        /// </summary>	
        /// <returns>	
        /// A Task of MedicalConditionResponse, containing the condition
        /// </returns>
        public static async Task<MedicalConditionResponse> GetMedicalCondition(MedicalConditionRequest request, int refreshAccessTokenRetriesLimit = 3)
        {
            #region Request
            // New message per attempt, retries included.
            var httpRequest = new HttpRequestMessage();
            httpRequest.Headers.Authorization
              = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", request.Access_token);

            // Condition texts follow the app locale.
            httpRequest.Headers.Add("Accept-Language", Accept_Language);

            // Unlike GetHealthCategory, the id is not checked first. It is inserted into the path
            // as given.
            string serviceUrl = "/healthcheck/v2/conditions/" + request.Condition_Id;
            // Logged with no body, since GET sends none.
            LogHttpRequest(ValrolioServicesHostUri + serviceUrl, null);

            // GET through the shared client.
            HttpResponseMessage response = await SendAsync(httpRequest, HttpMethod.Get, serviceUrl);

            #endregion

            // Read before the status check for logging and exceptions.
            string responseContent = await response.Content.ReadAsStringAsync();
            var httpReponseCode = (int)response.StatusCode;
            LogHttpResponse(ValrolioServicesHostUri + serviceUrl, httpReponseCode, responseContent);

            #region TESTING 
            // testing purposes only
            if (ForceUnauthorizedResponseToTestRefreshAccessToken == true)
                response.StatusCode = System.Net.HttpStatusCode.Unauthorized;
            #endregion


            #region ERROR_RESPONSE
            // Mapping: 404 throws ValrolioGenericException, 401 refreshes and retries while
            // allowed, and any other failure throws ValrolioGenericException.
            if (!response.IsSuccessStatusCode)
            {
                if (httpReponseCode == 404)
                {
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
                }
                else if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    // REQUEST NEW ACCESS TOKEN IF REQUEST WAS UNAUTHORIZED AND WE HAVE NON EMPTY REFRESH TOKEN
                    if (!String.IsNullOrEmpty(CurrentUser.ValrolioSessionRefreshToken) && refreshAccessTokenRetriesLimit > 0)
                    {
                        // Default budget 3: at most three refreshes and four GETs before
                        // ValrolioUnauthorizedException.
                        refreshAccessTokenRetriesLimit--;
                        await RefreshValrolioUserSession(CurrentUser.ValrolioSessionRefreshToken, refreshAccessTokenRetriesLimit);

                        // Writes the refreshed token into the caller's request.
                        request.Access_token = CurrentUser.ValrolioSessionAccessToken;
                        return await GetMedicalCondition(request, refreshAccessTokenRetriesLimit);

                    }
                    else
                    {
                        // No refresh token stored, or the budget is spent.
                        throw new ValrolioUnauthorizedException(httpReponseCode, responseContent);
                    }
                }
                else
                    throw new ValrolioGenericException(httpReponseCode, responseContent);
            }
            #endregion


            // The body maps directly onto MedicalConditionResponse, with no wrapping or type
            // rewrite.
            return JsonSerializer.DeserializeFromStream<MedicalConditionResponse>(new MemoryStream(Encoding.UTF8.GetBytes(responseContent)));
        }

    }
}
