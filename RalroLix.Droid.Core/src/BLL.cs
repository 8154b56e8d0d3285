using System;
using ServiceStack;
using System.Collections.Generic;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Backend.Service.ServiceModel.Types;
using RalroLix.Mobile.Foundation;
using ServiceStack.Text;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace RalroLix.Droid.Core
{
	/// <summary>
	/// Encapsulates all the API calls to the Web services.
	/// </summary>
	public static class BLL
	{
		public static JsonServiceClient ServiceClient { get; set; }
        public static string HostUri = ServiceAddresses.Resolve("https://api.service.example", "");

        /// <summary>
        /// This runs once per process, on whichever thread first touches BLL. Everything here,
        /// including the client id and version headers, is fixed for the life of the process.
        /// </summary>
        static BLL()
		{
            // This pins the English locale on the initialising thread before any serializer
            // settings or client are set up.
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            // Dates go over the wire as ISO 8601 and are treated as UTC both ways. Changing these
            // after requests have started would make older and newer payloads disagree on time
            // zones.
            JsConfig.DateHandler = DateHandler.ISO8601;
            JsConfig.AlwaysUseUtc = true;
		    JsConfig.AssumeUtc = true;

            // One client is shared by all calls. Its headers, including the request signature, are
            // shared state.
            ServiceClient = new JsonServiceClient(HostUri);

		    // The type name of the caller one frame up, the code whose first use of BLL ran this
		    // constructor, becomes the X-ClientId value sent with every request.
		    var stackTrace = new System.Diagnostics.StackTrace();
            var method = stackTrace.GetFrame(1).GetMethod();
		    string appID = method.ReflectedType.ToString();

		    // A type such as "RalroLix.UserApp.Droid.MainActivity" collapses to
		    // "RalroLix.UserApp.Droid". A caller from neither app keeps its full type name as the
		    // client id.
		    if (appID.Contains("RalroLix.UserApp.Droid"))
		    {
		        appID = "RalroLix.UserApp.Droid";
		    }
		    else if (appID.Contains("RalroLix.DoctorApp.Droid"))
		    {
		        appID = "RalroLix.DoctorApp.Droid";
		    }

            // This is read once, at type initialisation. A version stored in preferences
            // afterwards is not seen until the process restarts.
            string appVersion = AppPreferencesHelper.Get("X-ClientVersion");

            // The session remembered at sign in goes with the calls of this process too.
            var accessKey = new AppPreferences(MainApplicationBase.GlobalContext).GetAccessKey();
            if (!string.IsNullOrEmpty(accessKey))
                ServiceClient.SetSessionId(accessKey);

            // The filter runs for every outgoing request, so the device, locale and location
            // values below are re-read each time rather than captured once.
            ServiceClient.RequestFilter = (request) =>
            {
                // Any failure is logged and swallowed, and the request still goes out with only
                // the headers added before the failure. For example, a null city makes GetBytes
                // throw, so the city header and every header after it are missing.
                try
                {
                    // Remove any old headers first if they do exist
                    request.Headers.Remove("X-ApiKey");
                    // Each header is removed before it is added, because Add on a header
                    // collection appends. A second value would otherwise be comma-joined onto the
                    // old one.
                    request.Headers.Remove("X-ClientId");
                    request.Headers.Remove("X-ClientVersion");
                    request.Headers.Remove(HttpRequestHeader.AcceptLanguage);
                    request.Headers.Remove("DeviceToken");
                    request.Headers.Remove("SNSEndPointArn");
                    request.Headers.Remove("VoIPDeviceToken");
                    request.Headers.Remove("SNSVoIPEndPointArn");

                    request.Headers.Add("X-ApiKey", "YOUR_API_KEY");

                    request.Headers.Add("X-ClientId", appID);
                    request.Headers.Add("X-ClientVersion", appVersion);

                    // This sends only the two-letter language of the device's Java default locale,
                    // for example "en" or "ar", not the region.
                    request.Headers.Add(HttpRequestHeader.AcceptLanguage, Java.Util.Locale.Default.Language);

                    // These headers will always be up-to-date when the filter is executed
                    request.Headers.Add("DeviceToken", AppPreferencesHelper.Get("DeviceToken"));
                    request.Headers.Add("SNSEndPointArn", AppPreferencesHelper.Get("SNSEndPointArn"));
                    request.Headers.Add("VoIPDeviceToken", AppPreferencesHelper.Get("VoIPDeviceToken"));
                    request.Headers.Add("SNSVoIPEndPointArn", AppPreferencesHelper.Get("SNSVoIPEndPointArn"));

                    // remove any already existing values
                    request.Headers.Remove("X-LocationCountry");
                    request.Headers.Remove("X-LocationCity");
                    request.Headers.Remove("X-LocationLongitude");
                    request.Headers.Remove("X-LocationLatitude");

                    // add the values to the headers
                    request.Headers.Add("X-LocationLongitude", RalroLix.Droid.Core.CurrentUser.Longitude);
                    request.Headers.Add("X-LocationLatitude", RalroLix.Droid.Core.CurrentUser.Latitude);
                    // Location names are Base64 of their UTF-8 bytes, so non-ASCII place names fit
                    // in an HTTP header. For example, "Oslo" is sent as "T3Nsbw==".
                    request.Headers.Add("X-LocationCountry", Convert.ToBase64String(Encoding.UTF8.GetBytes(CurrentUser.CountryIso)));
                    request.Headers.Add("X-LocationCity", Convert.ToBase64String(Encoding.UTF8.GetBytes(CurrentUser.City)));
                    request.Headers.Add("X-LocationAdministrativeArea", Convert.ToBase64String(Encoding.UTF8.GetBytes(CurrentUser.AdministrativeArea)));
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
            };

			// Override the default timeout
			ServiceClient.Timeout = TimeSpan.FromSeconds(50);
		}

        /// <summary>
        /// This is intentionally empty. Calling it forces the static constructor to run, so the app
        /// can pick the moment and caller that set the client id and the date settings.
        /// </summary>
        public static void Init()
        {
            
        }

        /// <summary>
        /// This computes a signature over the full URL (HostUri plus the relative URL) and the
        /// request's parameters, and stores it on the shared client. It must be called right before
        /// the send it belongs to, with the URL for the same verb that is then used. Otherwise the
        /// signature describes a different request.
        /// </summary>
        public static void SignRequest(string relativeUrl, Dictionary<string, string> requestParameters)
        {
            try
            {
                // The signing secret comes from Constants. Client and server must agree on it, or
                // every signed call is rejected.
                RequestSignatureValidator requestValidator = new RequestSignatureValidator(Constants.HttpRequestSigningSecret);
                string requestSignature = requestValidator.GetValidationSignature(HostUri + relativeUrl, requestParameters);

                // This removes the header before adding, for the same append behaviour as in the
                // filter. If signing throws, the exception is logged and the previous signature
                // stays on the client for the next send.
                ServiceClient.Headers.Remove("X-RequestSignature");
                ServiceClient.Headers.Add("X-RequestSignature", requestSignature);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// The signed URL comes from the same request object that GetAsync sends, so the parameters
        /// match. The same pattern holds in every method below.
        /// </summary>
        public static async Task<ClientVersionCheckResponse> CheckNewVersion()
        {
            ClientVersionCheckRequest request = new ClientVersionCheckRequest();
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            return await ServiceClient.GetAsync(request);
        }

        public static async Task<InsertFavouriteDoctorResponse> AddToFavourite(int userId, int docId, bool removeFromFav)
        {
            InsertFavouriteDoctorRequest request = new InsertFavouriteDoctorRequest()
            {
                UserId = userId,
                DocId = docId,
                Remove = removeFromFav
            };
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());
            return await ServiceClient.PostAsync(request);
        }

        public static async Task<GetUserFavouriteDoctorsResponse> GetFavouriteDoctors(int userId)
        {
            GetUserFavouriteDoctorsRequest request = new GetUserFavouriteDoctorsRequest()
            {
                UserId = userId
            };
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());
            return await ServiceClient.GetAsync(request);
        }

        /// <summary>
        /// Gets the user's profile
        /// </summary>
        /// <returns>The user profile.</returns>
        /// <param name="userId">The user id.</param>
        /// <param name="TokensBalanceOnly">If set to <c>true</c> tokens balance only.</param>
		public static async Task<GetUserProfileResponse> GetUserProfile(int userId, bool TokensBalanceOnly = false)
        {
            GetUserProfileRequest request = new GetUserProfileRequest
            {
                UserId = userId,
                TokensBalanceOnly = TokensBalanceOnly
            };

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }
      
        /// <summary>
        /// Updates the user profile.
        /// </summary>
        /// <returns>The user profile.</returns>
        /// <param name="profileDto">Profile dto.</param>
        public static async Task<UpdateUserProfileResponse> UpdateUserProfile(UserProfileDto profileDto)
        {
            // Create a new request object and fill it with the parameters
            UpdateUserProfileRequest request = new UpdateUserProfileRequest
            {
                Parameters = profileDto
            };
            // This blanks UserName and Id on the caller's own dto before it is signed and sent.
            // The object passed in is changed by this call.
            request.Parameters.UserName = "";
            request.Parameters.Id = 0;

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());


            return await ServiceClient.PostAsync(request);
        }

        /// <summary>
        /// Checks if the current user is authenticated.
        /// </summary>
        /// <returns><c>true</c>, if current user is authenticated, <c>false</c> otherwise.</returns>
        public static async Task<bool> isCurrentUserAuthenticated()
        {
            return false;
        }

        #region Authentication APIs

        /// <summary>
        /// Authenticates a user using their credentials.
        /// </summary>
        /// <returns>The user's authenticate response.</returns>
        /// <param name="appId">The application id.</param>
        /// <param name="userName">User name.</param>
        /// <param name="password">Password.</param>
        public static async Task<AuthenticateResponse> Login(string appId, string userName, string password)
        {
            // The "credentials" provider takes the password only in encrypted form. Register below
            // sends its password as given.
            Authenticate request = new Authenticate
            {
                provider = "credentials",
                UserName = userName,
                Password = EncryptionHelper.Encrypt(password),
                RememberMe = true
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

        /// <summary>
        /// Logout of the authenticated session.
        /// </summary>
        public static async Task<AuthenticateResponse> Logout()
        {
            // The "logout" provider ends the session held by the shared client.
            Authenticate request = new Authenticate()
            {
                provider = "logout"
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

        /// <summary>
        /// Registers a new account.
        /// </summary>
        /// <param name="firstName">First name.</param>
        /// <param name="lastName">Last name.</param>
        /// <param name="displayName">Display name.</param>
        /// <param name="userName">User name.</param>
        /// <param name="email">Email address.</param>
        /// <param name="password">Password.</param>
		public static async Task<RegisterResponse> Register(string firstName, string lastName, string displayName,
            string userName, string email, string password)
        {
            Register request = new Register
            {
                FirstName = firstName,
                LastName = lastName,
                UserName = userName,
                DisplayName = displayName,

                Email = email,
                Password = password,
                AutoLogin = false
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

        #endregion Authentication APIs


        #region Doctor Sessions

        /// <summary>
        /// Gets the medical categories, which basically define the categories of the doctors.
        /// </summary>
        /// <returns>The medical categories.</returns>
        public static async Task<MedicalCategoryListingResponse> GetMedicalCategories()
        {
            MedicalCategoryListing request = new MedicalCategoryListing();

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }

        /// <summary>
        /// Registers the doctor interest.
        /// </summary>
        /// <returns>The doctor response.</returns>
        /// <param name="model">Model.</param>
        public static async Task<DoctorRegistrationResponse> RegisterDoctor(RegisterDoctor model)
        {
            // The caller's model is signed and sent unchanged. Any field set on it becomes part of
            // the signature.
            SignRequest(model.ToPostUrl(), model.ToStringDictionary());

            return await ServiceClient.PostAsync<DoctorRegistrationResponse>(model);
        }

		/// <summary>
		/// Gets the medical specialties, which basically define the detailed categories of the doctors. 
		/// </summary>
		/// <returns>The medical specialties.</returns>
		/// <param name="parentSpecialtyId">Parent specialty id.</param>
		public static async Task<MedicalSpecialtyListingResponse> GetMedicalSpecialties(int parentSpecialtyId = 0)
        {
            MedicalSpecialtyListing request = new MedicalSpecialtyListing
            {
                ParentSpecialtyId = parentSpecialtyId
            };

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }

		/// <summary>
		/// Loads the consultations belonging to a list of Doctors.
		/// </summary>
		/// <returns>The consultations.</returns>
		/// <param name="SubscriberDocId">Subscriber doctor identifier.</param>
		/// <param name="status">Status.</param>
        public static async Task<ConsultationSessionsResponse> GetDoctorSessions(string SubscriberDocId, string status)
        {
            ConsultationSessionFinder request = new ConsultationSessionFinder
            {
                SubscriberDocId = SubscriberDocId,
                Status = status
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

        public static async Task<ConsultationSessionsResponse> GetConsultaitonSessions(ConsultationSessionFinder request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

		/// <summary>
		/// Adds a notification to the database so that it becomes available later upon retrieving the notifications of the specified receiver (doctor or caregiver of a customer).
		/// </summary>
		/// <returns>The notify.</returns>
		/// <param name="receiverId">Receiver identifier.</param>
		/// <param name="msg">Message.</param>
		/// <param name="entityType">Entity type.</param>
		/// <param name="entityID">Entity identifier.</param>
        public static async Task<SendNotificationResponse> Notify(string receiverId, string msg, string entityType = null, string entityID = null)
        {
            // The same text is used for both the push and the stored message, and both channels
            // are enabled.
            return await Notify(receiverId, true, msg, true, msg, entityType, entityID);
        }

        public static async Task<SendNotificationResponse> Notify(string receiverId, string pushMsg, string dbMsg, string entityType = null, string entityID = null)
        {
            return await Notify(receiverId, true, pushMsg, true, dbMsg, entityType, entityID);
        }

        /// <summary>
        /// A null receiverId becomes 0. A non-numeric one throws FormatException before anything is
        /// signed or sent.
        /// </summary>
        public static async Task<SendNotificationResponse> Notify(string receiverId, bool sendPush, string pushMsg, bool storeInDB, string dbMsg, string entityType = null, string entityID = null)
        {
            int _receiverId = Convert.ToInt32(receiverId);
            SendNotificationRequest request = new SendNotificationRequest()
            {
                ReceiverId = _receiverId,
                SendPush = sendPush,
                PushMsg = pushMsg,
                StoreInDB = storeInDB,
                DbMsg = dbMsg,
                EntityType = entityType,
                EntityId = entityID

            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

		/// <summary>
		/// Updates the consultation state.
		/// </summary>
		/// <returns>The consultation state.</returns>
		/// <param name="id">Identifier.</param>
		/// <param name="lastState">Last state.</param>
		/// <param name="completionPercentage">Completion percentage.</param>
		/// <param name="didRate">If set to <c>true</c> did rate.</param>
		/// <param name="rating">Rating.</param>
		/// <param name="review">Review.</param>
		/// <param name="rejectionReason">Rejection reason.</param>
        public static async Task<ConsultationSessionUpdateResponse> UpdateConsultationState(int id, string lastState, int completionPercentage, bool? didRate = null, string rating = "", string review = "", string rejectionReason = null)
        {
            ConsultationSessionUpdate request = new ConsultationSessionUpdate
            {
                Id = id,
                LastState = lastState,
                CompletionPercentage = completionPercentage,
                DidRate = didRate,
                Rating = rating,
                Review = review,
                RejectionReason = rejectionReason
            };

            // A PUT must be signed with the PUT URL. Signing the POST form would not match what
            // PutAsync sends.
            SignRequest(request.ToPutUrl(), request.ToStringDictionary());

            return await ServiceClient.PutAsync<ConsultationSessionUpdateResponse>(request);
        }

		/// <summary>
		/// Gets the consultation last state.
		/// </summary>
		/// <returns>The consultation last state.</returns>
		/// <param name="id">Identifier.</param>
        public static async Task<ConsultationSessionStateResponse> GetConsultationLastState(int id)
        {
            ConsultationSessionState request = new ConsultationSessionState
            {
                Id = id
            };

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }

        #endregion Doctor Sessions

        #region Doctor Profile Management

        public static async Task<AvailabilityStatusTypesResponse> GetAvailabilityStatusTypes(int id)
        {
            AvailabilityStatusTypesRequest request = new AvailabilityStatusTypesRequest();

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }

		/// <summary>
		/// Updates or inserts a certain profile section item, based on the EditMode
		/// </summary>
		/// <returns>The or insert profile section item.</returns>
		/// <param name="section">Section.</param>
		/// <param name="mode">Mode.</param>
		/// <param name="docId">Doc identifier.</param>
		/// <param name="itemId">Item identifier.</param>
		/// <param name="value">Value.</param>
		/// <param name="additionalValue">Additional value.</param>
		/// <param name="originatorUserId">Originator user identifier.</param>
        public static async Task<UpdateOrInsertProfileSectionItemResponse> UpdateOrInsertProfileSectionItem(DoctorProfileSectionTypesDTO section, EditModeDto mode, int docId, int? itemId, string value, string additionalValue = "", int originatorUserId = 0)
        {
            UpdateOrInsertProfileSectionItem request = new UpdateOrInsertProfileSectionItem()
            {
                Mode = mode,
                ItemId = itemId,
                ItemValue = value,
                ItemAdditionalValue = additionalValue,
                Section = section,
                DocId = docId,
                OriginatorUserId = originatorUserId
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

		/// <summary>
		/// Deletes the profile section item, based on its type: Education, Biography, Experience, Award
		/// </summary>
		/// <returns>The profile section item.</returns>
		/// <param name="section">Section.</param>
		/// <param name="docId">Doc identifier.</param>
		/// <param name="itemId">Item identifier.</param>
        public static async Task<DeleteProfileSectionItemResponse> DeleteProfileSectionItem(DoctorProfileSectionTypesDTO section, int docId, int itemId)
        {
            DeleteProfileSectionItem request = new DeleteProfileSectionItem()
            {
                Section = section,
                DocId = docId,
                ItemId = itemId
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

        #endregion Doctor Profile Management

        #region Miscellaneous

        /// <summary>
        /// Sends user's ratings, suggestions and feedback.
        /// </summary>
        /// <returns>Response.</returns>
        /// <param name="request">The user's ratings, suggestions and feedback.</param>
        public static async Task<SubmitFeedbackResponse> SubmitFeedback(SubmitFeedbackRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

        #endregion Miscellaneous

        #region Consultation Session Module

		/// <summary>
		/// Registers a new customer account.
		/// </summary>
		/// <returns>The customer.</returns>
		/// <param name="userName">User name.</param>
		/// <param name="userEmail">User email.</param>
		/// <param name="userPassword">User password.</param>
		/// <param name="userDisplayName">User display name.</param>
		/// <param name="firstName">First name.</param>
		/// <param name="lastName">Last name.</param>
		/// <param name="gender">Gender.</param>
		/// <param name="birthDate">Birth date.</param>
		/// <param name="deviceToken">Device token.</param>
		/// <param name="mobileNumber">Mobile number.</param>
		/// <param name="invitationCode">Invitation code.</param>
        public static async Task<RegisterCustomerResponse> RegisterCustomer(string userName, string userEmail,
            string userPassword, string userDisplayName, string firstName,
            string lastName, string gender, DateTime birthDate, string deviceToken, string mobileNumber, string invitationCode = "")
        {
            RegisterCustomer request = new RegisterCustomer
            {
                Email = userEmail,
                Password = userPassword,
                UserName = userName,
                DisplayName = userDisplayName,
                FirstName = firstName,
		        LastName = lastName,
                Gender = gender,
                Birthdate = birthDate,
                DeviceToken = deviceToken,
                MobileNumber = mobileNumber,
                InvitationCode = invitationCode
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync<RegisterCustomerResponse>(request);
        }

		/// <summary>
		/// Create a new consultation session.
		/// </summary>
		/// <returns>The new consultation sesison.</returns>
		/// <param name="SubscriberCustomerId">Subscriber customer identifier.</param>
		/// <param name="SubscriberDocId">Subscriber doctor identifier.</param>
		/// <param name="SessionType">Session type.</param>
        public static async Task<ConsultationSessionResponse> CreateNewConsultationSesison(string SubscriberCustomerId, int SubscriberDocId, int SessionType)
        {
            ConsultationSession request = new ConsultationSession()
            {
                SubscriberCustomerId = SubscriberCustomerId,
                SubscriberDocId = SubscriberDocId.ToString(),
                SessionType = SessionType.ToString()
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

		/// <summary>
		/// Loads the consulations belonging to a customer.
		/// </summary>
		/// <returns>The consultations.</returns>
		/// <param name="SubscriberCustomerId">Subscriber customer identifier.</param>
		/// <param name="status">Status.</param>
        public static async Task<ConsultationSessionsResponse> GetCustomerSessions(int SubscriberCustomerId, string status)
        {
            ConsultationSessionFinder request = new ConsultationSessionFinder
            {
                SubscriberCustomerId = SubscriberCustomerId.ToString(),
                Status = status
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

		/// <summary>
		/// Gets the doctors listings.
		/// </summary>
		/// <returns>The doctors listings.</returns>
		/// <param name="CategoryId">Category identifier.</param>
        public static async Task<DoctorsListingsResponse> GetDoctorsListings(int CategoryId = 0)
        {
            DoctorsListings request = new DoctorsListings
            {
                MedicalCategoryId = CategoryId
            };

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }

		/// <summary>
		/// Gets the user notifications.
		/// </summary>
		/// <returns>The user notifications.</returns>
		/// <param name="UserId">User identifier.</param>
        public static async Task<GetUserNotificationResponse> GetUserNotifications(int UserId)
        {
            GetUserNotificationRequest request = new GetUserNotificationRequest { ReceiverId = UserId };
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(
                request
            );
        }

		/// <summary>
		/// Updates the user notification status.
		/// </summary>
		/// <returns>The user notification status.</returns>
		/// <param name="receiverId">Receiver identifier.</param>
		/// <param name="read">If set to <c>true</c> read.</param>
        public static async Task<UpdateUserNotificationStatusResponse> UpdateUserNotificationStatus(int receiverId, bool read)
        {
            // The read flag goes over as a signed byte: true becomes 1 and false becomes 0.
            sbyte _read = read ? (sbyte)1 : (sbyte)0;

            UpdateUserNotificationStatusRequest request = new UpdateUserNotificationStatusRequest
            {
                ReceiverId = receiverId,
                Read = _read
            };

            SignRequest(request.ToPutUrl(), request.ToStringDictionary());

            return await ServiceClient.PutAsync(request);
        }

		/// <summary>
		/// Gets the upcoming appointments.
		/// </summary>
		/// <returns>The upcoming appointments.</returns>
        public static async Task<GetUpcomingAppointmentsResponse> GetUpcomingAppointments()
        {
            GetUpcomingAppointmentsRequest request = new GetUpcomingAppointmentsRequest();
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }

		/// <summary>
		/// Cancels the up coming appointment.
		/// </summary>
		/// <returns>The up coming appointment.</returns>
		/// <param name="appointmentId">Appointment identifier.</param>
        public static async Task<CancelAppointmentResponse> CancelUpComingAppointment(int appointmentId)
        {
            CancelAppointmentRequest request = new CancelAppointmentRequest
            {
                AppointmentId = appointmentId
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync<CancelAppointmentResponse>(request);
        }

		/// <summary>
		/// Loads the doctor profile.
		/// </summary>
		/// <returns>The doctor profile.</returns>
		/// <param name="docId">Doctor identifier.</param>
        public static async Task<DoctorProfileResponse> LoadDoctorProfile(int docId)
        {
            DoctorProfile request = new DoctorProfile { Id = docId };

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }

		/// <summary>
		/// Tracks the video call info through logging the call to the system.
		/// </summary>
		/// <returns>The video call info.</returns>
		/// <param name="callSID">Call identifier.</param>
		/// <param name="from">From.</param>
		/// <param name="to">To.</param>
		/// <param name="consultId">Consult identifier.</param>
		/// <param name="callStatus">Call status.</param>
		/// <param name="callDuration">Call duration.</param>
        public static async Task TrackVideoCallInfo(string callSID, string from, string to, int consultId, int callStatus, double callDuration)
        {
            // from and to must be integer strings. Anything else throws before the call is logged,
            // and nothing is sent.
            int clientId = int.Parse(from);
            int providerId = int.Parse(to);

            CallLogRequest request = new CallLogRequest
            {
                CallSid = callSID,
                From = clientId,
                To = providerId,
                ConsultId = consultId,
                CallStatus = callStatus,
                CallDuration = (int)callDuration,
                CallDate = DateTime.UtcNow,
                CallType = 2
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            await ServiceClient.PostAsync(request);
        }

		/// <summary>
		/// Gets the twilio capability token, especially for the call center operations.
		/// </summary>
		/// <returns>The twilio capability token.</returns>
		/// <param name="userName">User name.</param>
		/// <param name="userId">User identifier.</param>
		public static async Task<CapabilityTokenResponse> GetTwilioCapabilityToken(string userName = null, int userId = 0)
        {
            // We first look if some parameters was sent 
            // thus overriding our defaults, 
            // else we go for our defaults stored in 
            // ApplicationPreferences

            if (string.IsNullOrEmpty(userName)) userName = AppPreferencesHelper.Get("UserName");
            // An empty or null name and a zero id mean "use the signed-in user's stored values". 0
            // is never sent as a real id from here.
            if (userId == 0) userId = AppPreferencesHelper.GetInt("UserId");

            CapabilityToken request = new CapabilityToken
            {
                UserName = userName, UserId = userId
            };

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }

		/// <summary>
		/// Inserts the new call back request.
		/// </summary>
		/// <returns>The new call back request.</returns>
		/// <param name="request">Request.</param>
        public static async Task<CallMeBackRequestResponse> InsertNewCallBackRequest(CallMeBackRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

		/// <summary>
		/// Verifies the mobile number.
		/// </summary>
		/// <returns>The mobile number.</returns>
		/// <param name="request">Request.</param>
        public static async Task<VerifyMobileNumberResponse> VerifyMobileNumber(VerifyMobileNumberRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

		/// <summary>
		/// Inserts the new scheduled call back request.
		/// </summary>
		/// <returns>The new scheduled call back request.</returns>
		/// <param name="request">Request.</param>
        public static async Task<CallMeBackScheduledResponse> InsertNewScheduledCallBackRequest(CallMeBackScheduledRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

		/// <summary>
		/// Gets the appointment slots.
		/// </summary>
		/// <returns>The appointment slots.</returns>
		/// <param name="request">Request.</param>
        public static async Task<AppointmentsSlotsResponse> GetAppointmentSlots(AppointmentsSlotsRequest request)
        {
            // GET requests carry their parameters in the query string. The signed URL already
            // holds them, and the dictionary repeats them for the signature.
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }

		/// <summary>
		/// Cancels the callback request.
		/// </summary>
		/// <returns>The callback request.</returns>
		/// <param name="requestId">Request identifier.</param>
		/// <param name="taskSid">Task sid.</param>
        public static async Task<CancelCallMeBackResponse> CancelCallbackRequest(int requestId, string taskSid)
        {
            CancelCallMeBackRequest request = new CancelCallMeBackRequest
            {
                RequestId = requestId,
                TaskSid = taskSid
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

		/// <summary>
		/// Signals the timeout of a certain call back request, thus cancelling it in real-time.
		/// </summary>
		/// <returns>The call back request time out.</returns>
		/// <param name="requestId">Request identifier.</param>
		/// <param name="taskSid">Task sid.</param>
        public static async Task<SignalClientCallBackRequestTimeOutResponse> SignalCallBackRequestTimeOut(int requestId, string taskSid)
        {
            SignalClientCallBackRequestTimeOut request = new SignalClientCallBackRequestTimeOut
            {
                RequestId = requestId,
                TaskSid = taskSid
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

        public static async Task<WorkerPendingReservationResponse> GetWorkerPendingReservation(string userName = null, int userId = 0)
        {
            // We first look if some parameters was sent 
            // thus overriding our defaults, 
            // else we go for our defaults stored in 
            // ApplicationPreferences

            if (string.IsNullOrEmpty(userName)) userName = AppPreferencesHelper.Get("UserName");
            // The same defaulting rule as for the capability token applies: empty name or zero id
            // falls back to stored preferences.
            if (userId == 0) userId = AppPreferencesHelper.GetInt("UserId");

            WorkerPendingReservation request = new WorkerPendingReservation { UserName = userName, UserId = userId };

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }

        public static async Task<WorkerReservationReplyResponse> UpdateWorkerReservationStatus(string reservationSid, string taskSid,
            int userAuthId, ReservationStatus reservationStatus)
        {
            WorkerReservationReply request = new WorkerReservationReply
            {
                UserId = userAuthId,
                ReservationSid = reservationSid,
                TaskSid = taskSid,
                ReservationStatus = reservationStatus
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

        public static async Task<WorkerActivityUpdateResponse> UpdateWorkerActivityStatus(ActivityStatus activityStatus, bool rejectPendingReservationsIfAny = false, string userName = null, int userId = 0)
        {
            // We first look if some parameters was sent 
            // thus overriding our defaults, 
            // else we go for our defaults stored in 
            // ApplicationPreferences

            if (string.IsNullOrEmpty(userName)) userName = AppPreferencesHelper.Get("UserName");
            // The same defaulting applies here. rejectPendingReservationsIfAny defaults to false,
            // so pending reservations are left alone unless the caller asks.
            if (userId == 0) userId = AppPreferencesHelper.GetInt("UserId");

            WorkerActivityUpdate request = new WorkerActivityUpdate
            {
                UserName = userName, UserId = userId,
                ActivityStatus = activityStatus,
                RejectPendingReservationsIfAny = rejectPendingReservationsIfAny
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

        public static async Task<TaskAssignedWorkerResponse> GetTaskAssignedWorkerInfo(string taskSid)
        {
            TaskAssignedWorkerRequest request = new TaskAssignedWorkerRequest
            {
                TaskSid = taskSid
            };

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }

        public static async Task<WorkerActivityStatusResponse> GetWorkerActivityStatus(string userName = null, int userId = 0)
        {
            // We first look if some parameters was sent 
            // thus overriding our defaults, 
            // else we go for our defaults stored in 
            // ApplicationPreferences

            if (string.IsNullOrEmpty(userName)) userName = AppPreferencesHelper.Get("UserName");
            // The same defaulting from stored preferences applies.
            if (userId == 0) userId = AppPreferencesHelper.GetInt("UserId");

            WorkerActivityStatus request = new WorkerActivityStatus { UserName = userName, UserId = userId };

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }

        /// <summary>
        /// Whether contact center is operational or not
        /// </summary>
        /// <returns>The contact center operational.</returns>
        public static async Task<CCOperationalStatusResponse> isContactCenterOperational()
        {
            CCOperationalStatusRequest request = new CCOperationalStatusRequest();

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }

        public static async Task<CallInfoResponse> GetVoIPCallInfo(string callSid)
        {
            CallInfoRequest request = new CallInfoRequest()
            {
                CallSid = callSid
            };

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }

        public static async Task<PostponeScheduledAppointmentResponse> PostponeScheduledAppointment(DateTime appointmentDateTime, int appointmentId)
        {
            PostponeScheduledAppointmentRequest request = new PostponeScheduledAppointmentRequest()
            {
                AppointmentDateTime = appointmentDateTime,
                AppointmentID = appointmentId
            };

            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

        public static async Task<CustomerSignUpModeResponse> GetCustomerSignUpMode()
        {
            CustomerSignUpMode request = new CustomerSignUpMode();

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }

        public static async Task<InvitationCodeValidationResponse> ValidateSignUpInvitationCode(string invitationCode)
        {
            InvitationCodeValidationRequest request = new InvitationCodeValidationRequest()
            {
                InvitationCode = invitationCode
            };

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }

        public static async Task<VideoCallResponse> NewVideoCallRequest(VideoCallRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

        public static async Task<PasswordResetResponse> ResetPassword(PasswordResetRequest request)
        {
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }

        public static async Task<ConsultationClassificationsListingResponse> GetConsultationSecondaryClassifications(int id)
        { 
            ConsultationClassificationsSecondaryListing request = new ConsultationClassificationsSecondaryListing()
            {
                Id = id
            };

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }

        public static async Task<ConsultationClassificationsListingResponse> GetConsultationPrimaryClassifications()
        {
            ConsultationClassificationsListing request = new ConsultationClassificationsListing();

            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }

        public static async Task<ClassificationSubmitResponse> SubmitConsultationClassification(SubmitConsultationClassification request)
        {
            // A PUT is signed with its PUT URL so that it matches PutAsync.
            SignRequest(request.ToPutUrl(), request.ToStringDictionary());

            return await ServiceClient.PutAsync(request);
        }

        public static async Task<RalroLix.Backend.Service.ServiceModel.Valrolio.SmartPritatoBotOperationalStatusResponse> isPritatoSmartBotOperational(RalroLix.Backend.Service.ServiceModel.Valrolio.SmartPritatoBotOperationalStatusRequest request)
        {
            // The caller builds this request. It is signed as a GET to match the send below.
            SignRequest(request.ToGetUrl(), request.ToStringDictionary());

            return await ServiceClient.GetAsync(request);
        }


        public static async Task<RalroLix.Backend.Service.ServiceModel.Valrolio.AgreeOnUpdatedLegalDocsResponse> AgreeOnUpdatedLegalDocsResponse(RalroLix.Backend.Service.ServiceModel.Valrolio.AgreeOnUpdatedLegalDocsRequest request)
        {
            // The caller's request object is signed and posted as given.
            SignRequest(request.ToPostUrl(), request.ToStringDictionary());

            return await ServiceClient.PostAsync(request);
        }


        #endregion
    }
}
