/*
 * Manages media messages, the typing indicator and the consultation timer for the chat screen.
 * DisplayChatMessage builds a bubble for each message type, advances the timer, and starts an S3
 * upload for outgoing remote media or an S3 download for incoming remote media. It then adds the
 * bubble to Messages on the UI thread. The upload and download completion handlers write the
 * fetched flag, the "bucket;key" string and the local path to the stored record. They then point
 * the bubble's media item at the local file, reload the list and send analytics. The failure
 * handlers mark the record failed once. The timer bar runs on a 0–1000 scale: each message adds
 * progress by type, the label shows whole minutes left, and progress / 10 is saved as the chat
 * room's completion percentage.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Widget;
using Android.Content;
using Android.Provider;
using Android.Database;
using Android.Views;
using Android.Net;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Support.V4.Content;
using Android.Views.Animations;
using Android.Animation;
using ZenvoRio;
using System.Threading.Tasks;
using ServiceStack;
using RalroLix.Backend.Service.ServiceModel;
using RalroLix.Droid.Core;
using PubNubMessaging.Core;
using ServiceStack.Text;
using RalroLix.Mobile.Foundation;
using Common;
using System.Threading;
using Newtonsoft.Json;

namespace RalroLix.Droid.Core
{
    public partial class ConsultationChatActivityBase
    {
        /// <summary>
        /// Marks a media message as failed to upload, both on the on-screen bubble and in the
        /// stored record. The check against UploadFailed makes repeated failures for the same
        /// message persist and reload only once. A missing record throws when its Status is read;
        /// the catch only logs that.
        /// </summary>
        private void HandleMediaUploadFailure(ChatMessageBubbleBase mediaMsg, int referenceMsgId)
        {
            try
            {
                var failedChatMessage = ChatMessageRepository.GetChatMessage(referenceMsgId);
                if (failedChatMessage.Status != DeliveryStatusType.UploadFailed)
                {
                    mediaMsg.Status = ZenvoRio.DeliveryStatusType.UploadFailed;

                    failedChatMessage.Status = DeliveryStatusType.UploadFailed;
                    // Clearing the fetched flag records that the media has not reached S3 for this
                    // message.
                    failedChatMessage.MediaHasBeenfetched = false;
                    UpdateChatMessage(failedChatMessage);
                    ReloadDataSource(true, false); //Reload to Show Fail State Text and differ this "Action Needed" bubble from previous one that is marcked as sent
                }
            }
            catch (Exception ex)
            {
                Logger.Log("HandleMediaUploadFailure Generic Exception {0}", ex.Message);
                Logger.LogException(ex, null, "HandleMediaUploadFailure", "/Users/developer/Desktop/Work/Clinic Apps/Apps/Shared/RalroLix.Android.Core/Modules/Chat/ConsultationChatActivityBase.cs", 4018);
            }
        }

        /// <summary>
        /// Upload progress callback; it only logs the percentage and does not update the bubble.
        /// </summary>
        private void AWSUploadProgressEvent(object sender, Amazon.S3.Transfer.UploadProgressArgs e)
        {
            Logger.Log($"Percent Done : " + e.PercentDone);
        }

        /// <summary>
        /// Runs after an upload finishes. It first updates the stored record off the UI thread,
        /// then changes the media item, reloads and publishes on the UI thread. The result is that
        /// peers receive the message only after the S3 key exists.
        /// </summary>
        public async void UploadCompletedHandler(int msgId, string key, Java.IO.File localMediaItemFileUrl, ChatMessageBubbleBase referenceMediaMsg)
        {
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            // Stored and published as "bucket;key". For example, bucket "b" and key "p.jpg" give
            // "b;p.jpg", which DownloadFromS3 later splits on ';'.
            var S3UrlComponents = string.Join(";", bucketName, key);
            var chatMessage = ChatMessageRepository.GetChatMessage(msgId);
            // If no stored record exists, persistence is skipped, but the bubble is still updated
            // and the message is still published below.
            if (chatMessage != null)
            {
                chatMessage.MediaHasBeenfetched = true;
                chatMessage.RemoteMediaItemS3Url = S3UrlComponents;
                chatMessage.LocalMediaItemFileUrl = localMediaItemFileUrl.Path;
                UpdateChatMessage(chatMessage);
            }

            // The media item and mediaType are captured by the UI-thread closure. If the item is
            // none of the three handled types, nothing is published, and analytics still fires
            // with an empty Type.
            var ReferenceMediaItem = referenceMediaMsg.Media;
            var mediaType = "";
            RunOnUiThread(() =>
            {
                // The locale is forced again because the lambda runs on the UI thread, not the
                // thread that set it above.
                ThreadingHelper.ForceEnLocaleOnRunningThread();
                if (ReferenceMediaItem is ChatPhotoMediaItem)
                {
                    mediaType = "Photo";
                    ((ChatPhotoMediaItem)ReferenceMediaItem).FileURL = Android.Net.Uri.FromFile(localMediaItemFileUrl);
                    ReloadDataSource(true, true);
                    // Publish runs after ReloadDataSource, so the local list already shows the
                    // file when the message goes out, carrying the "bucket;key" string.
                    Publish(MessageType.Photo, null, DateTime.UtcNow, S3UrlComponents, true, referenceMediaMsg, false);
                }
                else if (ReferenceMediaItem is ChatVideoMediaItem)
                {
                    mediaType = "Video";
                    var videoMedia = (ReferenceMediaItem as ChatVideoMediaItem);
                    videoMedia.FileURL = Android.Net.Uri.FromFile(localMediaItemFileUrl);
                    // Video and audio items also need IsReadyToPlay set before they can be played;
                    // photos need only the URI.
                    videoMedia.IsReadyToPlay = true;
                    ReloadDataSource(true, true);
                    Publish(MessageType.Video, null, DateTime.UtcNow, S3UrlComponents, true, referenceMediaMsg, false);
                }
                else if (ReferenceMediaItem is ChatAudioMediaItem)
                {
                    mediaType = "Audio";
                    var audioMedia = (ReferenceMediaItem as ChatAudioMediaItem);
                    audioMedia.FileURL = Android.Net.Uri.FromFile(localMediaItemFileUrl);
                    audioMedia.IsReadyToPlay = true;
                    ReloadDataSource(true, true);
                    Publish(MessageType.Audio, null, DateTime.UtcNow, S3UrlComponents, true, referenceMediaMsg, false);
                }

                var analyticsKey = "S3 File Uploaded";
                var ParametersDict = new Dictionary<string, object>();
                ParametersDict.Add("Type", mediaType);
                ParametersDict.Add("Consult Id", ViewModel.ConsultationId);
                // The consult type is derived from the session length: equal to
                // FOLLOWUP_CONSULT_TIME means a follow-up, anything else a full consultation.
                ParametersDict.Add("Consult Type", consult_time == FOLLOWUP_CONSULT_TIME ? ProductTypes.FollowUpConsultation.ToString() : ProductTypes.FullConsultation.ToString());
                ParametersDict.Add("Doctor Name", string.Format("{0} {1}", ViewModel.DoctorFirstName, ViewModel.DoctorLastName));
                ParametersDict.Add("Doctor Specialty", ViewModel.SpecialtyTitle);

                Analytics.Track(analyticsKey, ParametersDict);

            });
        }

        /// <summary>
        /// Downloads one media object to local storage and hands it to DownloadCompletedHandler. It
        /// returns true only if the download and that handler both finish without throwing. Any
        /// exception runs HandleMediaDownloadFailure, shows an error alert and logs the error, so
        /// callers that ignore the result still get the failure state on the bubble.
        /// </summary>
        public async Task<bool> DownloadFromS3(string S3CSVUrl, int referenceMsgId, ChatMessageBubbleBase mediaMsg)
        {
            bool isDownloaded = false;
            var fileName = string.Empty;
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            var localFilename = string.Empty;
            try
            {
                var ReferenceMediaItem = mediaMsg.Media;
                ThreadingHelper.ForceEnLocaleOnRunningThread();

                var ticks = DateTime.UtcNow.Ticks;
                // Expects "bucket;key". Only the key part is passed to the download. A string
                // without ';' makes index 1 throw, and that takes the generic failure path.
                var S3UrlComponents = S3CSVUrl.Split(new char[] { ';' });
                var bucket = S3UrlComponents[0];
                fileName = S3UrlComponents[1];

                var localBaseName = System.IO.Path.GetFileName(fileName);
                // The extension runs from the last '.' of the file name. A name with no '.' makes
                // LastIndexOf return -1, and Substring(-1) throws into the failure path.
                var extension = localBaseName.Substring(localBaseName.LastIndexOf(".", StringComparison.Ordinal));
                // Ticks go between the base name and the extension so repeated downloads of the
                // same key don't collide. For example, "media/scan.jpg" at ticks 638000 becomes
                // "scan638000.jpg". Replace removes every occurrence of the extension, so
                // "a.jpg.jpg" becomes "a638000.jpg".
                localFilename = string.Format("{0}{1}{2}", localBaseName.Replace(extension, string.Empty), ticks, extension);
                // Every media type, including video and audio, is saved under the image directory.
                var localPath = System.IO.Path.Combine(StorageUtils.ImageDir, localFilename);

                Logger.Log("Inside DownloadFromS3");

                Task downloadTask = AmazonS3Helper.DownloadAsync(localPath,
                                                          fileName,
                          new EventHandler<Amazon.S3.Model.WriteObjectProgressArgs>((object s, Amazon.S3.Model.WriteObjectProgressArgs args) =>
                          {
                              Logger.Log("Download Progress : " + args.PercentDone.ToString() + " %");
                              mediaMsg.Media.Progress = args.PercentDone;
                          }));

                Logger.Log("downloadTask.IsCompleted = {0}", downloadTask.IsCompleted.ToString() + " .");
                // The completion handler below runs only after this await, so the file is fully
                // written before the record and the bubble point at it.
                await downloadTask;

                Logger.Log("downloadTask.IsCompleted = {0}", downloadTask.IsCompleted.ToString() + " .");




                Logger.Log("Will Call DownloadCompleteHandler");
                DownloadCompletedHandler(localPath, referenceMsgId, mediaMsg);
                Logger.Log("Finished  Call DownloadCompleteHandler");


                Logger.Log("Finished DownloadFromS3 file {0}", fileName);
                isDownloaded = true;
            }
            catch (Amazon.S3.AmazonS3Exception amex)
            {
                isDownloaded = false;
                HandleMediaDownloadFailure(mediaMsg, referenceMsgId);
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString("DownloadFileException"));
                Logger.Log("DownloadAsync AmazonS3Exception Exception {0}", amex);
                var ParametersDict = new Dictionary<string, string>();
                ParametersDict.Add("S3CSVUrl", S3CSVUrl);
                ParametersDict.Add("key", localFilename);
                Logger.LogException(amex, ParametersDict, "DownloadFromS3", "/Users/developer/Desktop/Work/Clinic Apps/Apps/Shared/RalroLix.Android.Core/Modules/Chat/ConsultationChatActivityBase.cs", 4201);

            }
            catch (Exception ex)
            {
                isDownloaded = false;
                HandleMediaDownloadFailure(mediaMsg, referenceMsgId);
                DialogHelper.ShowErrorAlert(this, Globalization.LocalizedString("Error"), Globalization.LocalizedString("DownloadFileException"));
                Logger.Log("DownloadAsync Generic Exception {0}", ex);
                Logger.LogException(ex, null, "DownloadFromS3", "/Users/developer/Desktop/Work/Clinic Apps/Apps/Shared/RalroLix.Android.Core/Modules/Chat/ConsultationChatActivityBase.cs", 4213);
            }
            return isDownloaded;


        }
        /// <summary>
        /// Mirrors HandleMediaUploadFailure for downloads. It marks the bubble and the stored
        /// record DownloadFailed only the first time, so repeated failures do not reload the list
        /// again.
        /// </summary>
        private void HandleMediaDownloadFailure(ChatMessageBubbleBase mediaMsg, int referenceMsgId)
        {
            try
            {
                var failedChatMessage = ChatMessageRepository.GetChatMessage(referenceMsgId);
                if (failedChatMessage.Status != DeliveryStatusType.DownloadFailed)
                {
                    mediaMsg.Status = ZenvoRio.DeliveryStatusType.DownloadFailed;

                    failedChatMessage.Status = DeliveryStatusType.DownloadFailed;
                    failedChatMessage.MediaHasBeenfetched = false;
                    UpdateChatMessage(failedChatMessage);
                    ReloadDataSource(true, false); //Reload to Show Fail State Text and differ this "Action Needed" bubble from previous one that is marcked as sent
                }
            }
            catch (Exception ex)
            {
                Logger.Log("HandleMediaDownloadFailure Generic Exception {0}", ex.Message);
                Logger.LogException(ex, null, "HandleMediaDownloadFailure", "/Users/developer/Desktop/Work/Clinic Apps/Apps/Shared/RalroLix.Android.Core/Modules/Chat/ConsultationChatActivityBase.cs", 4236);
            }
        }

        /// <summary>
        /// Download progress callback; it only logs. DownloadFromS3 uses its own inline callback
        /// that also updates the bubble.
        /// </summary>
        private void DownloadObjectProgressEvent(object sender, Amazon.S3.Model.WriteObjectProgressArgs e)
        {
            Logger.Log($"Percent Done : " + e.PercentDone);
        }

        /// <summary>
        /// Called after the file is on disk. It marks the stored record and the bubble Delivered,
        /// stores the absolute local path, then points the media item at the file on the UI thread
        /// and reloads.
        /// </summary>
        public void DownloadCompletedHandler(string localFilePath, int ReferenceMsgId, ChatMessageBubbleBase mediaMsg)
        {
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            var downloadedFileLocalPath = new Java.IO.File(localFilePath);
            var ReferenceMediaItem = mediaMsg.Media;

            var chatMessage = ChatMessageRepository.GetChatMessage(ReferenceMsgId);
            // With no stored record, only the on-screen item is updated; the bubble's status stays
            // as it was.
            if (chatMessage != null)
            {
                chatMessage.MediaHasBeenfetched = true;
                chatMessage.Status = DeliveryStatusType.Delivered;
                mediaMsg.Status = ZenvoRio.DeliveryStatusType.Delivered;
                chatMessage.LocalMediaItemFileUrl = downloadedFileLocalPath.AbsolutePath;
                UpdateChatMessage(chatMessage);
            }

            var mediaType = "";

            RunOnUiThread(() =>
            {
                if (ReferenceMediaItem is ChatPhotoMediaItem)
                {
                    mediaType = "Photo";
                    ((ChatPhotoMediaItem)ReferenceMediaItem).FileURL = Android.Net.Uri.FromFile(downloadedFileLocalPath);
                }
                else if (ReferenceMediaItem is ChatVideoMediaItem)
                {
                    mediaType = "Video";
                    var videoMedia = (ReferenceMediaItem as ChatVideoMediaItem);
                    videoMedia.FileURL = Android.Net.Uri.FromFile(downloadedFileLocalPath);
                    videoMedia.IsReadyToPlay = true;
                }
                else if (ReferenceMediaItem is ChatAudioMediaItem)
                {
                    mediaType = "Audio";
                    var audioMedia = (ReferenceMediaItem as ChatAudioMediaItem);
                    audioMedia.FileURL = Android.Net.Uri.FromFile(downloadedFileLocalPath);
                    audioMedia.IsReadyToPlay = true;
                }

                
                // A single reload covers all media types once the URI and playability are set.
                ReloadDataSource(true, true);


                // Sent for every completed download. Type stays empty if the media item is none of
                // the three handled types.
                var analyticsKey = "S3 File Downloaded";
                var ParametersDict = new Dictionary<string, object>();
                ParametersDict.Add("Type", mediaType);
                ParametersDict.Add("Consult Id", ViewModel.ConsultationId);
                ParametersDict.Add("Consult Type", consult_time == FOLLOWUP_CONSULT_TIME ? ProductTypes.FollowUpConsultation.ToString() : ProductTypes.FullConsultation.ToString());
                ParametersDict.Add("Doctor Name", string.Format("{0} {1}", ViewModel.DoctorFirstName, ViewModel.DoctorLastName));
                ParametersDict.Add("Doctor Specialty", ViewModel.SpecialtyTitle);

                Analytics.Track(analyticsKey, ParametersDict);
            });


        }

        /// <summary>
        /// Gets the type of the destination from senderId
        /// should work for now, later on we change
        /// </summary>
        /// <returns>The destination type.</returns>
        /// <param name="senderId">Sender identifier.</param>
        public DestinationType GetDestinationType(string senderId)
        {
            // The literal "System" takes precedence. A sender equal to this user's SenderId is
            // outgoing, and anything else, including null, is incoming.
            if (senderId == "System")
                return DestinationType.System;
            if (senderId == SenderId)
                return DestinationType.Outgoing;
            return DestinationType.Incoming;
        }
        /// <summary>
        /// This should be the entry point for handling incoming messages
        /// only caller is the PubNub Callback or pulling from OnScreen Presented Event
        /// </summary>
        /// <returns>The chat message.</returns>
        /// <param name="msgId">Message identifier.</param>
        /// <param name="msgType">Message type.</param>
        /// <param name="text">Text.</param>
        /// <param name="senderId">Sender identifier.</param>
        /// <param name="creationdate">Creationdate.</param>
        /// <param name="mediaAssetUrl">Media asset URL.</param>
        public async Task<ChatMessageBubbleBase> DisplayChatMessage(int msgId,
                                                                   MessageType msgType,
                                                                   string text,
                                                                   string senderId,
                                                                   string senderDisplayName,
                                                                   DateTime creationDate,
                                                                   string mediaAssetUrl, bool isRemoteMedia,
                                                                   bool refreshUI = true,
                                                                   bool advanceTimer = true,
                                                                    DeliveryStatusType status = DeliveryStatusType.Pending, double mediaDurationInSeconds = 0)
        {
            // Returns the new bubble, or null for an unknown type or for media with a null URL. A
            // null result is also never added to Messages.
            ThreadingHelper.ForceEnLocaleOnRunningThread();
            Logger.Log("DisplayChatMessage mediaAssetUrl " + mediaAssetUrl);
            // The destination is computed once. It decides the media mask, upload versus download,
            // and which finish method runs at the end.
            var destination = GetDestinationType(senderId);
            //create the message bubble
            ChatMessageBubbleBase msg = null;
            // Stays true only for the branches that build a bubble. The final else clears it so
            // nothing is added to Messages.
            var isvalidMsg = true;
            if (msgType == MessageType.SystemText)
            {

                // System messages do not advance the timer.
                msg = new ChatSystemMessageBubble(text);
                msg.Id = msgId;

            }
            else if (msgType == MessageType.Text)
            {
                if (advanceTimer)
                {
                    // Only text awaits the timer, and it sees the original text before any
                    // replacement below. The media branches start MakeTimerProgress without
                    // awaiting it.
                    await MakeTimerProgress(TimerProgressWeights.TextMessage, 0, text);
                }
                // The case-insensitive test key is swapped for a notice in the displayed text. The
                // same key makes GetProgressFromTextLength return 0.5, which is 500 of the 1000
                // timer units.
                if (text.ToLower() == "caastestkey")
                    text = "-- System Admin : This Will advance timer for testing only. Don't Worry --";
                msg = new ChatMessageBubble(senderId, senderDisplayName, creationDate, text);
                msg.Id = msgId;
                (msg as ZenvoRio.ChatMessageBubble).LoadData();
            }
            else if (msgType == MessageType.Photo && mediaAssetUrl != null)
            {
                var photoMedia = new ChatPhotoMediaItem();
                msg = new ChatMessageBubble(senderId, senderDisplayName, creationDate, photoMedia);
                msg.Id = msgId;
                if (advanceTimer)
                {
                    MakeTimerProgress(TimerProgressWeights.PhotoMessage, 0);
                }

                // An outgoing photo with isRemoteMedia still has to be uploaded. One without it
                // already has a usable local file.
                if (destination == DestinationType.Outgoing)
                {
                    photoMedia.AppliesMediaViewMaskAsOutgoing = true;

                    if (isRemoteMedia)
                    {
                        // The upload starts only when the local file exists. Otherwise the photo
                        // gets no URI and no upload, and no failure status is set.
                        if (System.IO.File.Exists(mediaAssetUrl))
                        {
                            var fileUrl = Android.Net.Uri.Parse(mediaAssetUrl);
                            var file = new Java.IO.File(mediaAssetUrl);

                            // The upload is not awaited. If it reports false, the continuation
                            // marks the bubble UploadFailed on a thread-pool thread.
                            UploadToS3(file, msgId, msg).ContinueWith(isUploadedTask =>
                             {
                                 if (!isUploadedTask.Result)
                                     msg.Status = ZenvoRio.DeliveryStatusType.UploadFailed;
                             });


                            // The bubble shows the local file at once instead of waiting for the
                            // upload.
                            photoMedia.Image = null;
                            photoMedia.FileURL = fileUrl;
                        }


                    }
                    else
                    {
                        if (System.IO.File.Exists(mediaAssetUrl))
                        {

                            var fileUrl = Android.Net.Uri.Parse(mediaAssetUrl);
                            photoMedia.FileURL = fileUrl;
                        }
                        else
                        {
                            // A missing local file for an outgoing photo is only logged; the
                            // status stays as passed in.
                            Logger.Log("File Not Found : {0}", mediaAssetUrl);
                        }
                    }
                }
                else if (destination == DestinationType.Incoming)
                {
                    photoMedia.AppliesMediaViewMaskAsOutgoing = false;

                    if (isRemoteMedia)
                    {
                        Logger.Log("Will Call DownloadFromS3 for msg#{0}", msgId);
                        // The download is not awaited, so the bubble is returned with no image.
                        // DownloadCompletedHandler fills in the URI later, or the failure handler
                        // marks it.
                        DownloadFromS3(mediaAssetUrl, msgId, msg);
                        Logger.Log("Finished Calling DownloadFromS3 for msg#{0}", msgId);

                        photoMedia.Image = null;
                        photoMedia.FileURL = null;
                    }
                    else
                    {


                        if (System.IO.File.Exists(mediaAssetUrl))
                        {

                            var fileUrl = Android.Net.Uri.Parse(mediaAssetUrl);
                            photoMedia.FileURL = fileUrl;
                        }
                        else
                        {
                            // The changed status is applied to the bubble after the branches, so a
                            // missing local file shows as a failed download.
                            status = DeliveryStatusType.DownloadFailed;
                            Logger.Log("File Not Found : {0}", mediaAssetUrl);
                        }
                    }
                }
            }
            else if (msgType == MessageType.Video && mediaAssetUrl != null)
            {
                ChatVideoMediaItem videoMedia = new ChatVideoMediaItem(this, null);
                msg = new ChatMessageBubble(senderId, senderDisplayName, creationDate, videoMedia);
                msg.Id = msgId;
                if (advanceTimer)
                {
                    MakeTimerProgress(TimerProgressWeights.VideoMessge, mediaDurationInSeconds);
                }
                if (destination == DestinationType.Outgoing)
                {
                    videoMedia.AppliesMediaViewMaskAsOutgoing = true;
                    // The path is taken from the URI form of mediaAssetUrl. Unlike the photo
                    // branch, the upload here starts without checking that the file exists.
                    var filePath = Android.Net.Uri.Parse(mediaAssetUrl);
                    var file = new Java.IO.File(filePath.Path);
                    if (isRemoteMedia)
                    {
                        UploadToS3(file, msgId, msg).ContinueWith(isUploadedTask =>
                         {
                             if (!isUploadedTask.Result)
                                 msg.Status = ZenvoRio.DeliveryStatusType.UploadFailed;
                         });
                    }
                    else
                    {
                        // Existence is checked on the raw mediaAssetUrl string, while the message
                        // below logs the parsed path.
                        if (System.IO.File.Exists(mediaAssetUrl))
                        {

                            var fileUrl = Android.Net.Uri.Parse(mediaAssetUrl);
                            videoMedia.FileURL = fileUrl;
                            videoMedia.IsReadyToPlay = true;
                        }
                        else
                        {
                            Logger.Log("File Not Found : {0}", filePath.Path);
                        }
                    }
                }
                else if (destination == DestinationType.Incoming)
                {
                    videoMedia.AppliesMediaViewMaskAsOutgoing = false;
                    if (isRemoteMedia)
                    {
                        Logger.Log("Will Call DownloadFromS3 for msg#{0}", msgId);
                        // As with photos, the download is not awaited, and the bubble stays
                        // unplayable until DownloadCompletedHandler sets IsReadyToPlay.
                        DownloadFromS3(mediaAssetUrl, msgId, msg);
                        Logger.Log("Finished Calling DownloadFromS3 for msg#{0}", msgId);
                    }
                    else
                    {
                        if (System.IO.File.Exists(mediaAssetUrl))
                        {

                            var fileUrl = Android.Net.Uri.Parse(mediaAssetUrl);
                            var file = new Java.IO.File(fileUrl.Path);
                            videoMedia.FileURL = fileUrl;
                            videoMedia.IsReadyToPlay = true;
                        }
                        else
                        {
                            // Applied to the bubble after the branches.
                            status = DeliveryStatusType.DownloadFailed;
                            Logger.Log("File Not Found : {0}", mediaAssetUrl);
                        }

                    }
                }

            }
            else if (msgType == MessageType.Audio && mediaAssetUrl != null)
            {
                // The audio item starts with no file and not playable; the branches below supply
                // both.
                ChatAudioMediaItem audioMedia = new ChatAudioMediaItem(null, false);
                msg = new ChatMessageBubble(senderId, senderDisplayName, creationDate, audioMedia);
                msg.Id = msgId;
                if (advanceTimer)
                {
                    // Audio advances the timer by its duration, the same way video does.
                    MakeTimerProgress(TimerProgressWeights.AudioMessage, mediaDurationInSeconds);
                }
                if (destination == DestinationType.Outgoing)
                {
                    audioMedia.AppliesMediaViewMaskAsOutgoing = true;
                    var filePath = Android.Net.Uri.Parse(mediaAssetUrl);
                    var file = new Java.IO.File(filePath.Path);
                    if (isRemoteMedia)
                    {
                        UploadToS3(file, msgId, msg).ContinueWith(isUploadedTask =>
                         {
                             if (!isUploadedTask.Result)
                                 msg.Status = ZenvoRio.DeliveryStatusType.UploadFailed;
                         });
                    }
                    else
                    {

                        // Unlike the video branch, the check uses the parsed path, and the parsed
                        // URI itself becomes the file URL.
                        if (System.IO.File.Exists(filePath.Path))
                        {
                            audioMedia.FileURL = filePath;
                            audioMedia.IsReadyToPlay = true;
                        }
                        else
                        {
                            Logger.Log("File Not Found : {0}", filePath.Path);
                        }
                    }

                }
                else if (destination == DestinationType.Incoming)
                {
                    audioMedia.AppliesMediaViewMaskAsOutgoing = false;
                    if (isRemoteMedia)
                    {
                        Logger.Log("Will Call DownloadFromS3 for msg#{0}", msgId);
                        // Same fire-and-forget download as for photos and videos.
                        DownloadFromS3(mediaAssetUrl, msgId, msg);
                        Logger.Log("Finished Calling DownloadFromS3 for msg#{0}", msgId);
                    }
                    else
                    {
                        if (System.IO.File.Exists(mediaAssetUrl))
                        {

                            var fileUrl = Android.Net.Uri.Parse(mediaAssetUrl);
                            var file = new Java.IO.File(fileUrl.Path);
                            audioMedia.FileURL = fileUrl;
                            audioMedia.IsReadyToPlay = true;
                        }
                        else
                        {
                            // Applied to the bubble after the branches.
                            status = DeliveryStatusType.DownloadFailed;
                            Logger.Log("File Not Found : {0}", mediaAssetUrl);
                        }
                    }


                }

            }
            else
            {
                isvalidMsg = false;
            }

            if (msg != null)
            {
                // The avatar follows the sender. This user's SenderId gets SenderAvatarImage, and
                // everyone else, including "System", gets ReceiverAvatarImage.
                msg.AvatarImageAWSKey = senderId == SenderId ? SenderAvatarImage : ReceiverAvatarImage;

                // Status is applied only here, after all branches, so a DownloadFailed set above
                // reaches the bubble. The conversion goes through the value's name into the other
                // DeliveryStatusType and DestinationType enums.
                msg.Status = (ZenvoRio.DeliveryStatusType)Enum.Parse(typeof(DeliveryStatusType), status.ToString());
                msg.Destination = (ZenvoRio.DestinationType)Enum.Parse(typeof(DestinationType), destination.ToString());
            }


            // The list change happens on the UI thread under a lock on Messages, because bubbles
            // also change from upload and download threads.
            RunOnUiThread(() =>
            {
                //Add to Message List
                if (isvalidMsg)
                    lock (Messages)
                    {
                        Messages.Add(msg);
                    }

                if (refreshUI)
                {
                    // Only outgoing text uses the sending finish path. Outgoing media, and even a
                    // rejected message, use the receiving path whenever refreshUI is true.
                    if (destination == DestinationType.Outgoing && msgType == MessageType.Text)
                        finishSendingMessage();
                    else
                        finishReceivingMessage();
                }
            });

            // When called off the UI thread, the bubble may be returned before the posted action
            // has added it to Messages.
            return msg;
        }

        #region Typing Indicator Logics

        /// <summary>
        /// Keystrokes act as a debounce. The first change sends a typing-started signal, and every
        /// change re-arms a 1000 ms stop signal, so the stopped signal goes out one second after
        /// the last keystroke.
        /// </summary>
        public override void OnTextChanged(Java.Lang.ICharSequence s, int start, int before, int count)
        {
            base.OnTextChanged(s, start, before, count);

            if (!UserTyping)
            {
                SignalTypingStarted();
                UserTyping = true;
            }
            // The runnable is created once and reused, so RemoveCallbacks can cancel the pending
            // instance.
            if (runnable == null)
            {
                runnable = new Java.Lang.Runnable(() =>
                {
                    SignalTypingStopped();
                });
            }
            // shouldStopped holds the result of the previous PostDelayed. When that post was
            // queued, it is removed before a new one is posted, so only one stop signal is ever
            // pending.
            if (mLeakyHandler != null && shouldStopped)
            {
                // If it is already started, remove any callbacks
                Logger.Log("shouldStopped");
                mLeakyHandler.RemoveCallbacks(runnable);
            }
            else if (mLeakyHandler == null)
                mLeakyHandler = new Handler();

            // Returns true when the runnable was queued; the next keystroke relies on that to
            // cancel it.
            shouldStopped = mLeakyHandler.PostDelayed(runnable, 1000);
        }

        /// <summary>
        /// Publishes a typing-indicator DTO with ShowTypingIndicator true on a background thread.
        /// The PubNub instance is created lazily and kept in the shared field, so the typing
        /// signals and other publishing reuse one client.
        /// </summary>
        public void SignalTypingStarted()
        {
            // Counts start signals since the last stop, for logging only in the code shown.
            TypingSignalsCount++;
            Logger.Log("Signal Typing Started. Count = {0}".Fmt(TypingSignalsCount));
            ChatMessageDto msg = new ChatMessageDto();
            msg.isTypingIndicatorSignal = true;
            msg.ShowTypingIndicator = true;
            msg.SenderId = SenderId;

            BackgroundWorker.InvokeInBackground(() =>
            {
                ThreadingHelper.ForceEnLocaleOnRunningThread();
                PubNub = (PubNub ?? PubNubFactory.CreatePubNubInstance());

                PubNub.Publish(ViewModel.ChannelName,
                                        msg,
                                        false,
                                        x =>
                                        { },
                                        HandlePubNubError);
            });





        }

        /// <summary>
        /// Sends the matching ShowTypingIndicator false signal. UserTyping and the counter reset
        /// right away on the calling thread, before the background publish has run, so the next
        /// keystroke sends a fresh start signal.
        /// </summary>
        public void SignalTypingStopped()
        {
            Logger.Log("Signal Typing Stopped. Count = {0}".Fmt(TypingSignalsCount));
            ChatMessageDto msg = new ChatMessageDto();
            msg.isTypingIndicatorSignal = true;
            msg.ShowTypingIndicator = false;
            msg.SenderId = SenderId;

            BackgroundWorker.InvokeInBackground(() =>
            {
                ThreadingHelper.ForceEnLocaleOnRunningThread();
                PubNub = (PubNub ?? PubNubFactory.CreatePubNubInstance());

                PubNub.Publish(ViewModel.ChannelName,
                                        msg,
                                        false,
                                        x =>
                                        { },
                                        HandlePubNubError);
            });
            UserTyping = false;
            TypingSignalsCount = 0;
        }
        #endregion

        #region Timer Methods & Logics

        public void AddTimer()
        {

        }
        /// <summary>
        /// Slides the timer bar down 50 pixels into place while fading it in over 1000 ms. The
        /// optional callback is posted with the same 1000 ms delay, so it runs about when the
        /// animation ends.
        /// </summary>
        public void ShowTimer(Action completionDelegate)
        {
            isTimerHidden = false;
            TimerContainer.TranslationY = -50;
            TimerContainer.Visibility = ViewStates.Visible;
            TimerContainer.Alpha = 0;
            TimerContainer.Animate().SetStartDelay(0).SetDuration(1000).TranslationY(0).Alpha(1);
            if (completionDelegate != null)
                TimerContainer.PostDelayed(completionDelegate, 1000);

        }

        /// <summary>
        /// The reverse of ShowTimer. Visibility becomes Gone only after the 1000 ms slide and fade,
        /// so the animation stays visible and the view stops taking space afterwards.
        /// </summary>
        public void HideTimer()
        {
            isTimerHidden = true;
            TimerContainer.TranslationY = 0;
            TimerContainer.Alpha = 1;
            TimerContainer.Animate().SetStartDelay(0).SetDuration(1000).TranslationY(-50).Alpha(0);
            TimerContainer.PostDelayed(() =>
            {
                TimerContainer.Visibility = ViewStates.Gone;
            }, 1000);
        }

        /// <summary>
        /// The value is scaled by 10 onto the bar's 0–1000 scale. The default 1 gives progress 10,
        /// which for a 30-minute consult still shows 30 minutes left.
        /// </summary>
        public void ResetTimer(int value = 1)
        {
            var progress = value * 10;
            // ObjectAnimator is only available from API 11, so older devices set the progress
            // directly without animation.
            if ((int)Build.VERSION.SdkInt >= 11)
            {
                var animation = ObjectAnimator.OfInt(sessionTimer, "progress", progress);
                animation.SetDuration(500);
                animation.SetInterpolator(new DecelerateInterpolator());
                animation.Start();
            }
            else { sessionTimer.Progress = progress; }
            sessionTimerLabel.Text = GetTimeStringFromProgress(progress);
            Logger.Log(sessionTimer.Progress);
        }

        /// <summary>
        /// Converts a duration in seconds into a fraction of the whole consult. For example, 90
        /// seconds in a 30-minute consult is 1.5 / 30 = 0.05, which MakeTimerProgress scales to 50
        /// units.
        /// </summary>
        private float FromDurationToProgress(double Duration)
        {
            var total_time = consult_time;
            float duration_percentage = ((float)(Duration / 60f) / total_time) * 100;
            return duration_percentage / 100;
        }

        private string GetTimeStringFromProgress(float Progress)
        {
            var total_time = consult_time;
            // Converts bar units back to minutes used, with integer division. For example,
            // progress 500 in a 30-minute consult is ceil(50) × 30 / 100 = 15 used, giving "15:00"
            // left. Seconds are always shown as 00.
            int duration_percentage = ((int)Math.Ceiling(Progress / 10) * total_time) / 100;

            var timeLeft = total_time - duration_percentage;
            // Progress can pass 1000 because it is never capped, so the minutes left are clamped
            // at zero.
            if (timeLeft < 0)
                timeLeft = 0;

            return string.Format("{0}:00 {1}", timeLeft, Globalization.LocalizedString("ChatTimerMinutesLeft"));
        }

        private float GetProgressFromTime(double duration)
        {
            return FromDurationToProgress(duration);
        }
        /// <summary>
        /// Returns the fraction of the consult that a text message uses, assuming 25 words per
        /// consult minute. For example, 15 words in a 30-minute consult is 15 / 750 = 0.02, which
        /// MakeTimerProgress rounds up to 20 units.
        /// </summary>
        private float GetProgressFromTextLength(string text)
        {
            float words = StringHelpers.GetWords(text).Length;

            float averageMessageParts = 5;
            var x = words / averageMessageParts;

            float wordsForFullConsult = consult_time * 25;
            float progressPerWord = 1 / wordsForFullConsult;

            progressPerWord = words * progressPerWord;

            // The test key overrides the word count with half of the consult.
            if (text.ToLower() == "caastestkey")
                progressPerWord = 0.5f;

            return progressPerWord;

        }

        /// <summary>
        /// Advances the session bar by an amount that depends on the message type. It triggers
        /// ProgressViewDidComplete once the total reaches 1000 and saves progress / 10 as the
        /// room's completion percentage. During the tutorial it returns early, and nothing is
        /// saved.
        /// </summary>
        public async Task MakeTimerProgress(TimerProgressWeights ProgressWeight, double durationInSeconds = 0, string text = "")
        {

            if (onTutorial)
                return;

            // Progress is read from the bar itself. While an earlier 500 ms animation is still
            // running, it holds the value reached so far rather than that animation's target.
            int progress = sessionTimer.Progress;
            // Once the bar is full, no more is added, but the completion call and the save below
            // still run on every call.
            if (progress < 1000)
            {
                if (ProgressWeight == TimerProgressWeights.TextMessage)
                {
                    var progressPerText = (int)Math.Ceiling(GetProgressFromTextLength(text) * 1000);
                    progress += progressPerText;
                }
                else if (ProgressWeight == TimerProgressWeights.PhotoMessage)
                {
                    // Every photo costs a flat 50 units, which is 5% of the consult.
                    progress += (int)Math.Ceiling((50d));
                }
                else if (ProgressWeight == TimerProgressWeights.VideoMessge)
                {

                    // A video of 0 seconds adds nothing. Any positive duration adds at least 1
                    // unit because of the ceiling.
                    var progressPerVideo = (int)Math.Ceiling(GetProgressFromTime(durationInSeconds) * 1000);

                    progress += progressPerVideo;
                }
                else if (ProgressWeight == TimerProgressWeights.AudioMessage)
                {
                    var progressPerAudio = (int)Math.Ceiling(GetProgressFromTime(durationInSeconds) * 1000);

                    progress += progressPerAudio;
                }

                if ((int)Build.VERSION.SdkInt >= 11)
                {

                    var animation = ObjectAnimator.OfInt(sessionTimer, "progress", progress);
                    animation.SetDuration(500);
                    animation.SetInterpolator(new DecelerateInterpolator());
                    animation.Start();
                }
                else
                {
                    sessionTimer.Progress = progress;
                }
                sessionTimerLabel.Text = GetTimeStringFromProgress(progress);
            }
            // Uses the newly computed progress, which already includes the bar's starting value.
            if (progress >= 1000)
            {
                // Awaited on every call while the total stays at or above 1000, not just when it
                // first crosses that mark.
                await ProgressViewDidComplete(progress);
            }

            // Integer division turns units into a percentage. For example, 537 becomes 53, and
            // 1030 becomes 103, because progress is never capped.
            var updatedProgressPercentage = progress / 10;
            ChatRoomRepository.UpdateCompletionPercentage(chatRoom.Id, updatedProgressPercentage);
        }


        public void UpdateTimerStatusPeriodically()
        {
        }

        public void UpdateTimerStatusPeriodically(float period)
        {
        }

        protected virtual void InitializeContextMenuOptions()
        {

        }
        /// <summary>
        /// Indexes other than 2 and 3 do nothing here; subclasses can override this to handle them.
        /// </summary>
        public virtual async void ContextMenuOptionClicked(int optionIndex)
        {

            if (optionIndex == 2)
            {
                //Complaint Button Clicked
                ComplaintConsultation();
            }
            else if (optionIndex == 3)
            {
                //Report Abuse Button Clicked
                ReportAbuse();
            }
        }


        #endregion
    }
}
