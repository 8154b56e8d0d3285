/*
 * Handles the messaging side of a consultation chat screen: it takes incoming PubNub payloads
 * (live messages, typing signals, system events and history batches), saves them to the local
 * repositories and shows them as bubbles. It also saves, displays and publishes outgoing text,
 * uploads media to S3, and offers retries for messages that failed to send, upload or download.
 * PubNub errors drive a connectivity "freeze" that hides the timer and keyboard toolbar and later
 * restores them. That freeze relies on shared fields (oldTitle, connectionFailedForFirstTime and
 * the saved view states) kept between the start and end calls. Gallery picks come back through
 * OnActivityResult and are passed on to subscribers of the two gallery events.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using ZenvoRio;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Timers;
using Android.Support.V7.Widget;
using System.Text;
using RalroLix.Backend.Service.ServiceModel.Types;
using Java.Util;
using Android.Graphics.Drawables;
using System.Collections.Concurrent;
using ServiceStack;
using RalroLix.Mobile.Foundation;
using System.Threading;
using Amazon.S3;
using RalroLix.Mobile.Foundation.Interfaces;
using PubNubMessaging.Core;
using Newtonsoft.Json;
using uk.co.deanwild.materialshowcaseview;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Amazon.S3.Model;
using Amazon.S3.Transfer;

namespace RalroLix.Droid.Core
{
    public partial class ConsultationChatActivityBase : ChatBaseActivity, AdapterView.IOnItemClickListener , View.IOnTouchListener, MaterialShowcaseSequence.IOnSequenceItemShownListener, MaterialShowcaseSequence.IOnSequenceItemDismissedListener
    {
        /// <summary>
        /// Takes a PubNub callback payload as a List&lt;object&gt;. A payload of 3 items is one
        /// live message at [0] with its time token at [1]; a payload of 4 items is a history array
        /// at [0] with its time token at [2]. Any other count leaves msgs empty, so nothing is
        /// saved and the stored token is not updated. Payloads that are not a list are ignored, and
        /// any exception is only logged.
        /// </summary>
        public void ReceivedMessagesCallback(object result)
        {
            try
            {
                // Sets the thread's culture before parsing, so number and date handling does not
                // depend on the device locale.
                ThreadingHelper.ForceEnLocaleOnRunningThread();
                DateTime? timeStamp = null;
                bool RetrivedFromHistoryAPI = false;
                // Index of the time token inside the payload; history payloads move it to 2.
                int msgTokenPosition = 1;
                long timeStampUnix = 0;

                if (result is List<object>)
                {
                    List<object> listResult = result as List<object>;
                    // Item [0] is serialized back to JSON so it can be deserialized as either one
                    // ChatMessageDto or a list of them, depending on the payload count.
                    string strMsg = JsonConvert.SerializeObject(listResult[0]);
                    List<ChatMessageDto> msgs = new List<ChatMessageDto>();
                   
                    if (listResult.Count == 3)
                    {
                        msgTokenPosition = 1;
                        ChatMessageDto msg = JsonConvert.DeserializeObject<ChatMessageDto>(strMsg);
                        // Only typing signals from another sender toggle the indicator. A signal
                        // sent by this device falls through and is added to msgs, but the save
                        // loop below skips it because its SenderId matches.
                        if (msg.isTypingIndicatorSignal && msg.SenderId != SenderId)
                        {
                            RunOnUiThread(() => { ShowTypingIndicator = msg.ShowTypingIndicator; scrollToBottomAnimated(true); });
                            return;
                        }
                        else
                        {
                            //this is a Published message from another user
                            //we also use this opportunity to check for System Event messages, should they exist
                            if (msg.ChatMessageType == MessageType.SystemEvent)
                            {
                                // System events are handed to ProcessSystemEvent and never stored
                                // as chat messages.
                                ProcessSystemEvent(msg.MessageText, true);
                                return;
                            }

                            msgs.Add(msg);
                        }

                    }
                    else if(listResult.Count == 4)
                    {
                        // A history batch can hold several messages; RetrivedFromHistoryAPI lets
                        // the token update below run even when the batch is empty.
                        msgs = JsonConvert.DeserializeObject<List<ChatMessageDto>>(strMsg);
                        RetrivedFromHistoryAPI = true;
                        //this is triggered right after history API is called for old messages
                        msgTokenPosition = 2;
                    }
                   
                    
                    //Parse the time stamp if exists to find the latest time stamp of the 
                    //last message the current device has received
                    if (listResult.Count > msgTokenPosition && Convert.ToInt64(listResult[msgTokenPosition]) != 0)
                    {
                        timeStampUnix = Convert.ToInt64(listResult[msgTokenPosition]);
                        timeStamp = PubNubMessaging.Core.Pubnub.TranslatePubnubUnixNanoSecondsToDateTime(timeStampUnix);
                    }
                    else
                    {
                        timeStamp = null;
                    }

                   
                   
                    // Saving and displaying happen on the UI thread, because DisplayChatMessage
                    // and ReloadDataSource touch views.
                    RunOnUiThread(() =>
                    {
                        ThreadingHelper.ForceEnLocaleOnRunningThread();
                        for (int i = 0; i < msgs.Count; i++)
                        {                            
                            // Messages from "System" or echoed back from this device's own
                            // SenderId are skipped, so an outgoing message is not stored twice.
                            if (msgs[i].SenderId != "System" && msgs[i].SenderId!=SenderId)
                            {
                                // The id passed is 0 and the status is Delivered; every message in
                                // a history batch gets the same received time stamp taken from the
                                // payload token.
                                int newMessageId = SaveChatMessage(0, msgs[i].ChatMessageType,
                                                                    GetDestinationType(msgs[i].SenderId),
                                                                    msgs[i].SenderId, msgs[i].SenderDisplayName, msgs[i].MessageText, msgs[i].CreationDate, msgs[i].LocalMediaItemFileUrl,
                                                                    msgs[i].RemoteMediaItemS3Url, DeliveryStatusType.Delivered,0,timeStamp);


                                Logger.Log("Message with text {0} added to local DB , received at {1}", msgs[i].MessageText, timeStamp);

                                DisplayChatMessage(newMessageId, msgs[i].ChatMessageType, msgs[i].MessageText, msgs[i].SenderId,
                                                   msgs[i].SenderDisplayName, msgs[i].CreationDate, msgs[i].RemoteMediaItemS3Url,
                                                   true, true, true, DeliveryStatusType.Delivered, 0);
                                
                            }
                        }


                        // Reloads once after all messages are added, so a history batch does not
                        // refresh the list once per message.
                        ReloadDataSource(true, true);

                        //update the last time stamp recorded to be fetched only for new messages when the application
                        //is back in the foreground

                        if(RetrivedFromHistoryAPI || (msgs != null && msgs.Count > 0 && msgs[0].SenderId != SenderId))
                        {
                            if (timeStampUnix != 0)
                            {
                                UpdateLastFetchedMessageTimeToken(timeStampUnix);
                            }
                        }
                        
                        
                    });
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        /// <summary>
        /// Queues the log call on a pool thread, which then posts it to the UI thread, so the
        /// caller returns without waiting for the log.
        /// </summary>
        public void Display(string strText)
        {
            ThreadPool.QueueUserWorkItem((object a) =>
            {

                RunOnUiThread(() =>
                {

                    Logger.Log(strText);
                });
            });
        }


        //Source: https://techcrunch.com/2017/11/13/announcing-pubnubs-realtime-sdk-for-msft-xamarin-dev-teams/
        //https://www.pubnub.com/docs/xamarin-c-sharp/configuring-pubnub
        //https://www.pubnub.com/blog/featured-tutorial-community-challenge-xamarin-mobile-apps/

        public void HandlePubNubError(PubnubClientError result)
        {
            // Logs the error, then maps some status codes to UI reactions. Codes 109 and 110 start
            // and end the connectivity freeze on the UI thread, and codes 103, 106, 108, 123 and
            // 124 show the disconnect alert. Other codes only log. Every error, whatever its code,
            // is then passed to DisplayErrorMessageSegments.
            Logger.Log(result.Description);
            Logger.Log(result.StatusCode.ToString());
            switch (result.StatusCode)
            {
                case 103:
                    AlertUserOfBadInternet();
                    break;
                case 106:
                    AlertUserOfBadInternet();
                    break;
                case 108:
                    AlertUserOfBadInternet();
                    break;
                case 109:
                    RunOnUiThread(() => { StartConnectivityUIFreeze(); });                    

                    break;
                case 110:
                    RunOnUiThread(() => { EndConnectivityUIFreeze(); });
                    break;
                case 123:
                    AlertUserOfBadInternet();
                    break;
                case 124:
                    AlertUserOfBadInternet();
                    break;
                default:
                    break;
            }
            DisplayErrorMessageSegments(result);
        }



        /// <summary>
        /// Builds a text dump of the error and sends it to analytics along with consultation and
        /// doctor details. Critical errors are also logged as exceptions.
        /// </summary>
        public void DisplayErrorMessageSegments(PubnubClientError pubnubError)
        {
            var PN_ErrorMsg = new StringBuilder(2000);
            // AppendFormat adds no line break, so most segments run together; only the AppendLine
            // calls break lines.
            PN_ErrorMsg.AppendFormat("<STATUS CODE>: {0}", pubnubError.StatusCode);
            PN_ErrorMsg.AppendLine(string.Format("Error: {0}", pubnubError.Message));
            PN_ErrorMsg.AppendFormat("<MESSAGE>: {0}", pubnubError.Message);
            PN_ErrorMsg.AppendFormat("<SEVERITY>: {0}", pubnubError.Severity);
            if (pubnubError.DetailedDotNetException != null)
            {
                PN_ErrorMsg.AppendLine(pubnubError.IsDotNetException.ToString());
                PN_ErrorMsg.AppendFormat("<DETAILED DOT.NET EXCEPTION>: {0}", pubnubError.DetailedDotNetException.ToString());
            }
            // The message source is written straight to the log and is not part of the analytics
            // text.
            Logger.Log("<MESSAGE SOURCE>: {0}", pubnubError.MessageSource);

            if (pubnubError.PubnubWebRequest != null)
            {
                PN_ErrorMsg.AppendFormat("<HTTP WEB REQUEST>: {0}", pubnubError.PubnubWebRequest.RequestUri.ToString());
                PN_ErrorMsg.AppendFormat("<HTTP WEB REQUEST - HEADERS>: {0}", pubnubError.PubnubWebRequest.Headers.ToString());
            }
            if (pubnubError.PubnubWebResponse != null)
            {
                PN_ErrorMsg.AppendFormat("<HTTP WEB RESPONSE - HEADERS>: {0}", pubnubError.PubnubWebResponse.Headers.ToString());
            }
            PN_ErrorMsg.AppendFormat("<DESCRIPTION>: {0}", pubnubError.Description);
            PN_ErrorMsg.AppendFormat("<CHANNEL>: {0}", pubnubError.Channel);
            PN_ErrorMsg.AppendFormat("<DATETIME>: {0}", pubnubError.ErrorDateTimeGMT);

            try
            {

                // ViewModel fields are read with null-conditionals, so a missing ViewModel records
                // null values instead of throwing.
                var eventData = new Dictionary<string, object>();
                eventData.Add("Consult Id", ViewModel?.ConsultationId);
                eventData.Add("Consult Type", ViewModel?.ConsultationType);
                eventData.Add("Doctor Name", string.Format("{0} {1}", ViewModel?.DoctorFirstName, ViewModel?.DoctorLastName));
                eventData.Add("Doctor Id", ViewModel?.SubscriberDocId);
                eventData.Add("Customer Id", ViewModel?.SubscriberCustomerId);
                eventData.Add("PN_Message", pubnubError?.Message);
                eventData.Add("PN_Description", pubnubError?.Description);
                eventData.Add("PN_Severity", pubnubError?.Severity.ToString());
                eventData.Add("PN_StatusCode", pubnubError?.StatusCode);
                eventData.Add("PN_IsDotNetException", pubnubError?.IsDotNetException);
                eventData.Add("PN_Error", PN_ErrorMsg.ToString());
                // Serialization runs in its own try, so a failure here still lets Analytics.Track
                // send the fields already added.
                try
                {
                    eventData.Add("PN_SerializedData", pubnubError?.SerializeToString());
                    eventData.Add("PN_DetailedDotNetException", pubnubError?.DetailedDotNetException?.ToString());
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                }
                Analytics.Track("Pubnub Connectivity Issues in Chat", eventData);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            try
            {
                // A Critical error is wrapped in an exception and thrown only so the catch below
                // hands it to Logger.LogException with a stack trace; it never leaves this method.
                if (pubnubError.Severity == PubnubErrorSeverity.Critical)
                {
                    throw (new Exception("Pubnub Error : " + PN_ErrorMsg.ToString()));
                }
            }
            catch (Exception ex)
            {
             Logger.LogException(ex);
            }
        }

        public void AlertUserOfBadInternet()
        {
            // Posts the dialog to the UI thread, so HandlePubNubError can call this from a PubNub
            // callback thread.
            RunOnUiThread(() =>
            {
                DialogHelper.ShowErrorAlert(activityContext, Globalization.LocalizedString("Error"), Globalization.LocalizedString(Resource.String.ChatDisconnectedErrorMsg));
            });
        }

        /// <summary>
        /// Marks the screen as reconnecting: it shows a toast, swaps the toolbar title to
        /// "Connecting", and hides the timer and keyboard toolbar. EndConnectivityUIFreeze undoes
        /// all of this.
        /// </summary>
        public void StartConnectivityUIFreeze()
        {
            Toast.MakeText(this, "Connection failed", ToastLength.Long).Show();
            Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.action_bar);
            // The title is saved only when it is not already "Connecting", so repeated failures do
            // not overwrite oldTitle with the placeholder.
            if(toolbar != null && !toolbar.Title.Contains(Globalization.LocalizedString("Connecting")))
            {
                this.oldTitle = toolbar.Title;
                toolbar.Title = Globalization.LocalizedString("Connecting");
            }
            // When this method already runs on the UI thread (as it does from HandlePubNubError),
            // RunOnUiThread runs the block at once, so the block reads
            // connectionFailedForFirstTime before it is reset below.
            RunOnUiThread(() =>
            {
                // Only the first failure in a streak records whether the timer was visible; later
                // failures find it already hidden and would otherwise record Gone.
                if (connectionFailedForFirstTime)
                {
                    this.timerInitialViewState = isTimerHidden ? ViewStates.Gone : ViewStates.Visible;
                }
                if (!isTimerHidden)
                {
                    HideTimer();
                }

                if (connectionFailedForFirstTime)
                {
                    this.toolbarInitialViewState = isKeyboardToolBarHidden ? ViewStates.Gone : ViewStates.Visible;
                }
                if (!isKeyboardToolBarHidden)
                {

                    // Hides the toolbar with the same flag and 1000 value that ShowToolbar
                    // receives when the freeze ends.
                    HideToolbar(true, 1000);
                }
            });
            // Keeps the saved view states until EndConnectivityUIFreeze sets the flag back to
            // true.
            connectionFailedForFirstTime = false;
        }

        public void EndConnectivityUIFreeze()
        {
            // Re-arms the flag, so the next failure captures fresh view states.
            connectionFailedForFirstTime = true;
            Toast.MakeText(this, "Reconnected again", ToastLength.Long).Show();
            Android.Support.V7.Widget.Toolbar toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.action_bar);
            if (toolbar != null)
            {
                toolbar.Title = this.oldTitle;
            }
            RunOnUiThread(() =>
            {
                // Each view is restored only if it is hidden now and was visible before the
                // freeze, so views the user had hidden stay hidden.
                if (isTimerHidden && timerInitialViewState == ViewStates.Visible)
                {

                    ShowTimer(null);
                }


                if (isKeyboardToolBarHidden && toolbarInitialViewState == ViewStates.Visible)
                {

                    ShowToolbar(true, 1000);
                }
            });
        }

        /// <summary>
        /// Builds a ChatMessage for the current chatRoom and saves it through
        /// ChatMessageRepository. The return value is msg.Id, read after the repository call.
        /// Status defaults to Pending and mediaDurationInSeconds to 0. Save failures are logged
        /// rather than thrown.
        /// </summary>
        public int SaveChatMessage(int id, MessageType type, DestinationType destination, string senderId, string senderDisplayName, string text, DateTime creationDate,string localMediaItemFileUrl, string remoteMediaItemS3Url, DeliveryStatusType Status = DeliveryStatusType.Pending, double mediaDurationInSeconds = 0,DateTime? receivedTimeStamp = null)
        {

            try
            {

            if (this.chatRoom == null)
                throw new NullReferenceException("this.chatRoom is NULL. cannot save chat messsage locally");
            }catch (Exception ex)
            {
             Logger.LogException(ex);
            }
            ChatMessage msg = new ChatMessage
            {
                Id = id,
                ChatRoomId = chatRoom.Id,
                Type = type,
                Destination = destination,
                MessageText = text,
                Date = creationDate,
                SenderId = senderId,
                SenderDisplayName = senderDisplayName,
                LocalMediaItemFileUrl = localMediaItemFileUrl,
                RemoteMediaItemS3Url = remoteMediaItemS3Url,
                Status = Status,
                MediaDurationInSeconds = mediaDurationInSeconds,

            };

            try
            {
                // Incoming messages pass the PubNub token time here; outgoing ones pass nothing
                // and get the current UTC time.
                if(receivedTimeStamp != null)
                {
                    msg.ReceivedTimeStamp = (DateTime)receivedTimeStamp;
                }
                else
                {
                    msg.ReceivedTimeStamp = DateTime.UtcNow;
                }
                ChatMessageRepository.SaveChatMessage(msg);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            return msg.Id;
        }



        /// <summary>
        /// Saves an existing message again, for example after a status change, and returns the
        /// repository's result.
        /// </summary>
        protected int UpdateChatMessage(ChatMessage msg)
        {
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            return ChatMessageRepository.SaveChatMessage(msg);
        }


        /// <summary>
        /// When a new chat message includes a timestamp within the message envelop that is optained 
        /// from PubNub Server, we use that timestamp in the fetch time API to ask for 
        /// messages that (only) have been created after that timestamp was created.
        /// This ensures that we will not miss any messages in case the device is disconnected,
        /// or to accomadate for messages that may have been delivered ealier later in time when 
        /// the device restores its connection.
        /// </summary>
        /// <param name="timeToken"></param>
        protected void UpdateLastFetchedMessageTimeToken(long timeToken)
        {
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            // The token is stored as a decimal string against the current chat room.
            ChatRoomRepository.UpdateLastFetchedMessageTimeToken(chatRoom.Id, timeToken.ToString());
        }

        /// <summary>
        /// Rebuilds the bubble list from the local database for the current room. It does nothing
        /// when there is no room or no stored messages.
        /// </summary>
        protected void LoadStoredMessages()
        {
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            if (chatRoom == null)
                return;

            List<ChatMessage> storedMessages = ChatMessageRepository.GetChatMessages(chatRoom.Id);
            if (storedMessages.Count == 0)
                return;


            foreach (ChatMessage msg in storedMessages)
            {
                //check if any messages were saved in Uploading/Downloading states in the past 
                //and will never successfully upload/download their media files because the 
                //app was terminated
                //mark those messages as failed and ask for a resend from the user
                if (msg.Status == DeliveryStatusType.Pending)
                {
                    msg.Status = DeliveryStatusType.Failed;
                    UpdateChatMessage(msg);

                }

                // Media that was already fetched is shown from its local file path; otherwise the
                // S3 URL is used, and isRemoteMedia (!MediaHasBeenfetched) is true.
                if (msg.MediaHasBeenfetched)
                {
                    DisplayChatMessage(msg.Id, msg.Type, msg.MessageText, msg.SenderId, msg.SenderDisplayName, msg.Date,
                                 msg.LocalMediaItemFileUrl, !msg.MediaHasBeenfetched, refreshUI: false, advanceTimer: false, status: msg.Status, mediaDurationInSeconds: msg.MediaDurationInSeconds);
                }
                else
                {
                    DisplayChatMessage(msg.Id, msg.Type, msg.MessageText, msg.SenderId, msg.SenderDisplayName, msg.Date,
                                 msg.RemoteMediaItemS3Url, !msg.MediaHasBeenfetched, refreshUI: false, advanceTimer: false, status: msg.Status, mediaDurationInSeconds: msg.MediaDurationInSeconds);
                }
            }
           
            // A single reload and scroll runs after the loop finishes adding every bubble.
            ReloadDataSource(false, true);
            scrollToBottomAnimated(true);
        }

        protected int CreateNewChatRoom()
        {
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            // Maps the current ViewModel into a new room with an empty state, zero completion and
            // open status, and returns the repository result.
            ChatRoom room = ConsultationSessionMapper.ToDomainModel(ViewModel);
            room.LastState = "";
            room.CompletionPercentage = 0;

            room.isClosed = false;

            return ChatRoomRepository.SaveChatRoom(room);
        }


        /// <summary>
        /// Raised from OnActivityResult with the file path of the picked image or video.
        /// </summary>
        public event GalleryFileSelected OnGalleryImageSelected;
        public event GalleryFileSelected OnGalleryVideoSelected;

       
        void ChooseImageFromGallery()
        {
            // If no pick intent is returned, nothing starts and no event is raised.
            var imageIntent = ImageIntentChooser.GetPickImageIntent(this);
            if (imageIntent != null)
            {
                StartActivityForResult(imageIntent, ConsultationChatActivityBase.PickImageId);
            }
        }

        void ChooseVideoFormGallery()
        {
            Intent videoIntent = VideoIntentChooser.GetPickVideoIntent(this);
            if (videoIntent != null)
            {
                // SetFlags replaces any flags already on the intent with the read-URI grant.
                videoIntent.SetFlags(ActivityFlags.GrantReadUriPermission);
                StartActivityForResult(videoIntent, PickVideoId);
            }
        }

        //----------IMAGE PICKER++++++++++++

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            // Cancelled or failed picks fall through both branches, so no event is raised.
            base.OnActivityResult(requestCode, resultCode, data);

            if (requestCode == PickImageId && resultCode == Result.Ok)
            {
                var bitmap = ImageIntentChooser.GetImageFromResult(this, (int)resultCode, data);
                if (bitmap != null)
                {
                    // The picked image comes back as a bitmap and is turned into a file path
                    // before subscribers are told.
                    var path = MediaHelpers.GetImagePathFromBitmap(this, bitmap);
                    OnGalleryImageSelected(this, path);
                }
            }
            else if (requestCode == PickVideoId && resultCode == Result.Ok)
            {
                var uri = VideoIntentChooser.GetVideoFromResult(this, (int)resultCode, data);

                if (uri != null)
                {
                    // A picked video comes back as a content URI, which PathHelper turns into a
                    // file path.
                    var path = PathHelper.GetPath(this, uri);
                    OnGalleryVideoSelected(this, path);
                }
            }
        }

        String GetPathToImage(Android.Net.Uri uri)
        {
            String path = null;
            String[] projection = new String[] { MediaStore.MediaColumns.Data };

            // Reads the first row's legacy _data column, only when MoveToFirst finds a row.
            using (ICursor cursor = ManagedQuery(uri, projection, null, null, null))
            {
                if (cursor != null)
                {
                    // GetColumnIndexOrThrow throws when the query's columns do not include the
                    // data column.
                    int columnIndex = cursor.GetColumnIndexOrThrow(MediaStore.MediaColumns.Data);
                    if (cursor.MoveToFirst())
                        path = cursor.GetString(columnIndex);
                }
            }

            return path;
        }


        /// <summary>
        /// Offers a retry for a failed bubble, based on its status. For a failed download, it
        /// re-downloads from the stored S3 URL. For a failed upload, it re-uploads the stored local
        /// file. For a failed publish, it publishes again. Any other status does nothing.
        /// </summary>
        public override void OnFailedMessageButtonClicked(View v, int position)
        {
            base.OnFailedMessageButtonClicked(v, position);

            var currentMessage = (ChatMessageBubbleBase)((BaseAdapter)listAdapter).GetItem(position);
            // The bubble from the adapter gives the status and media kind, while the stored model
            // gives the local path and S3 URL for the retry.
            var currentModel = ChatMessageRepository.GetChatMessage(currentMessage.Id);

            if (currentMessage == null)
                return;

            switch(currentMessage.Status)
            {
                case ZenvoRio.DeliveryStatusType.DownloadFailed:
                    DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("MessageDownloadFailedTitle"), Globalization.LocalizedString("RedownloadMessage"), 
                        () => {
                            RunOnUiThread(() =>
                            {
                                // The retry button is hidden while the download runs and shown
                                // again only if DownloadFromS3 returns false.
                                v.Visibility = ViewStates.Gone;
                            });
                            DownloadFromS3(currentModel.RemoteMediaItemS3Url, currentModel.Id, currentMessage).ContinueWith((Task<bool> downloadCompletedResult) =>
                            {
                                RunOnUiThread(() =>
                                {
                                    if (!downloadCompletedResult.Result && v != null)
                                    {
                                        v.Visibility = ViewStates.Visible;
                                    }
                                });
                            });
                        });
                    break;
                case ZenvoRio.DeliveryStatusType.UploadFailed:
                    DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("MessageUploadFailedTitle"), Globalization.LocalizedString("ReuploadMessage"), 
                        () =>
                        {
                            RunOnUiThread(() =>
                            {
                                v.Visibility = ViewStates.Gone;
                            });
                            // Re-creates the Java file from the saved local path, because
                            // UploadToS3 needs a Java.IO.File.
                            var file = new Java.IO.File(currentModel.LocalMediaItemFileUrl);
                            UploadToS3(file, currentModel.Id, currentMessage).ContinueWith((Task<bool> uploadCompletedResult) =>
                            {
                                RunOnUiThread(() =>
                                {
                                    if (!uploadCompletedResult.Result && v != null)
                                    {
                                        v.Visibility = ViewStates.Visible;
                                    }
                                });
                            });
                        });
                    break;
                case ZenvoRio.DeliveryStatusType.Failed:
                    DialogHelper.ShowConfirmDialog(this, Globalization.LocalizedString("MessagePublishFailedTitle"), Globalization.LocalizedString("ResendMessage"), 
                        async () =>
                    {
                        ThreadingHelper.ForceEnLocaleOnRunningThread();
                        // A bubble with no Media is resent as text; media bubbles resend only
                        // their S3 URL, chosen by the media type. The date is converted to local
                        // time before publishing.
                        if (currentMessage.Media == null)
                        {
                            // text message
                            Publish(MessageType.Text, currentMessage.Text, currentMessage.Date.ToLocalTime(), null, true, currentMessage);
                        }
                        else
                        {
                            if (currentMessage.Media is ChatPhotoMediaItem)
                            {
                                Publish(MessageType.Photo, null, currentMessage.Date.ToLocalTime(), currentModel.RemoteMediaItemS3Url, true, currentMessage);
                            }
                            else if (currentMessage.Media is ChatVideoMediaItem)
                            {
                                Publish(MessageType.Video, null, currentMessage.Date.ToLocalTime(), currentModel.RemoteMediaItemS3Url, true, currentMessage);
                            }
                            else if (currentMessage.Media is ChatAudioMediaItem)
                            {
                                Publish(MessageType.Audio, null, currentMessage.Date.ToLocalTime(), currentModel.RemoteMediaItemS3Url, true, currentMessage);
                            }
                        }
                        ReloadDataSource(true, true);
                    });
                    break;

            }

        }

        //----------<Actions Processed on View Item>++++++++++++
        public void OnItemClick(AdapterView parent, View view, int position, long id)
        {
            try
            {
                // Opens the media of a tapped bubble. A photo opens in PhotoBrowserActivity when
                // it has a FileURL, and a video plays only once IsReadyToPlay is true. Any failure
                // is shown in an alert.
                ChatMessageBubbleBase selectedMsg = Messages[position];
                if (selectedMsg.isMediaMessage)
                {
                    if (selectedMsg.Media is ChatPhotoMediaItem)
                    {
                        var photoItem = selectedMsg.Media as ChatPhotoMediaItem;
                        if (photoItem.FileURL != null)
                        {

                            Intent intent = new Intent(this, typeof(PhotoBrowserActivity));
                            intent.PutExtra("LocalPath", photoItem.FileURL);
                            StartActivity(intent);
                        }
                    }
                    else if (selectedMsg.Media is ChatVideoMediaItem)
                    {
                        var vidItem = selectedMsg.Media as ChatVideoMediaItem;

                        if (vidItem.IsReadyToPlay)
                        {
                            MediaHelpers.PlayVideo(this, vidItem.FileURL.Path.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex));
            }
        }


        public void PlayVideo(Android.Net.Uri filePath)
        {
            try
            {
                // Asks the system for any viewer of the URI with the MIME type video/mp4; if no
                // app can handle it, StartActivity throws and the catch shows the alert.
                var intent = new Android.Content.Intent(Android.Content.Intent.ActionView, filePath);
                intent.SetDataAndType(filePath, "video/mp4");
                StartActivity(intent);
            }
            catch (Exception ex)
            {
                DialogHelper.ShowAlert(this, Globalization.LocalizedString("Error"), Logger.HandleExceptionAndGetErrorMsg(ex, clientMsg: "Could not find a video player that could play the selected m."));
            }
        }


        public override void PhotoButtonClick()
        {
            ChooseImageFromGallery();
        }

        

        public override void VideoButtonClick()
        {
            ChooseVideoFormGallery();
        }


        /// <summary>
        /// Runs the base send first, then saves, displays and publishes the text. The async lambda
        /// returns to this method at its first await, so SendMessage ends before the publish
        /// happens.
        /// </summary>
        protected override void SendMessage(string messageText, UserType userType)
        {
            base.SendMessage(messageText, userType);

            Action AsyncProcessInsertIntoDB = async () =>
            {
                ThreadingHelper.ForceEnLocaleOnRunningThread();
                DateTime creationDate = DateTime.UtcNow;
                // The message is saved as Outgoing with the default Pending status and no media
                // URLs.
                int newMessageId = SaveChatMessage(0, 
                    MessageType.Text, 
                    DestinationType.Outgoing, 
                    this.SenderId, 
                    this.SenderDisplayName, 
                    messageText, 
                    creationDate, 
                    null, 
                    null);

                // The bubble is created as Pending and passed to Publish, so the later delivery
                // result can update that same bubble.
                var chatBubble = await DisplayChatMessage(newMessageId, MessageType.Text, messageText, this.SenderId, this.SenderDisplayName, creationDate,
                    null, 
                    isRemoteMedia: false, refreshUI: true, 
                    advanceTimer: true, 
                    status: DeliveryStatusType.Pending, 
                    mediaDurationInSeconds: 0);

                Publish(MessageType.Text, messageText, creationDate, null, true, chatBubble);

                // finishSendingMessage runs only after Publish has been called, not when the base
                // send ends.
                finishSendingMessage();
            };

            AsyncProcessInsertIntoDB();
        }

      
        /// <summary>
        /// Uploads a media file to S3 under a key made of the channel name and a unique file name.
        /// On success it calls UploadCompletedHandler and returns true. On any exception it marks
        /// the message failed, shows an alert and returns false. OnFailedMessageButtonClicked uses
        /// that result to show the retry button again.
        /// </summary>
        public async Task<bool> UploadToS3(Java.IO.File mediaItemFileUrl, int msgId, ChatMessageBubbleBase mediaMsg)
        {
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            bool isCompleted = false;
            string contentType = string.Empty;
            string key = string.Empty;

            var media = mediaMsg.Media;

            // The content type comes from the bubble's media class; any other media kind keeps an
            // empty content type.
            if (media is ChatVideoMediaItem)
            {
                contentType = "video/x-quicktime";
            }
            else if (media is ChatPhotoMediaItem)
            {
                contentType = "image/png";
            }
            else if (media is ChatAudioMediaItem)
            {
                contentType = "audio/m4a";
            }

            // Waits one second before the upload starts.
            await Task.Delay(System.TimeSpan.FromSeconds(1));
            try
            {
                Logger.Log("Inside UploadToS3");
                string extension = System.IO.Path.GetExtension(mediaItemFileUrl.Name);
                // For example, a file on a channel named "c1" is stored under "c1/" followed by
                // the name GetUniqueFileName returns.
                key = string.Format("{0}/{1}", ViewModel.ChannelName, AmazonS3Helper.GetUniqueFileName(mediaItemFileUrl.Name));

                Logger.Log("mediaItemFileUrl='{0}' Exists = '{1}'", mediaItemFileUrl.Name, File.Exists(mediaItemFileUrl.Path));

                // The progress callback writes PercentDone onto the bubble's media, so the upload
                // progress can be shown on the bubble.
                Task UploadTask = AmazonS3Helper.UploadAsync(mediaItemFileUrl.Path, contentType, key, S3CannedACL.BucketOwnerFullControl, (sender, args) =>
                {
                    mediaMsg.Media.Progress = args.PercentDone;
                    Logger.Log("Uploading '{0}' Progress = {1}%", mediaItemFileUrl.Path, args.PercentDone);
                });

                await UploadTask;

                Logger.Log("UploadTask.IsCompleted = {0}", UploadTask.IsCompleted.ToString() + " .");
                Logger.Log("Will Call UploadCompleteHandler");
                // The completion handler runs only after the awaited upload finishes without
                // throwing.
                UploadCompletedHandler(msgId, key, mediaItemFileUrl, mediaMsg);
                Logger.Log("Finished  Call UploadCompleteHandler");
                Logger.Log("Finished UploadToS3");

                isCompleted = true;
            }
            catch (AmazonS3Exception aex)
            {
                isCompleted = false;
                HandleMediaUploadFailure(mediaMsg, msgId);
                Logger.Log("UploadAsync AmazonS3Exception Exception {0}", aex.ToString());
                DialogHelper.ShowErrorAlert(this, "Error", Globalization.LocalizedString("UploadFileException"));
                Logger.LogException(aex, new Dictionary<string, string>() { { "mediaItemFileUrl",mediaItemFileUrl.Name },
                                                                            { "key",key }});
            }
            catch (Exception ex)
            {
                isCompleted = false;
                HandleMediaUploadFailure(mediaMsg, msgId);
                DialogHelper.ShowErrorAlert(this, "Error", Globalization.LocalizedString("UploadFileException"));
                Logger.Log("UploadAsync Generic Exception {0}", ex.ToString());
                Logger.LogException(ex);
            }

            return isCompleted;
        }

        
    }
}
