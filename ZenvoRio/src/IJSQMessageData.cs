/*
 * Contracts for a chat message and its optional media. The message holds sender id and name, date,
 * text, a media flag and the media object, and it is disposable. The media holds progress and its
 * views. Both carry a Hash.
 */
using System;
using Android.Views;

namespace ZenvoRio
{
    public interface IJSQMessageData: IDisposable
    {
        string SenderId { get; set; }

        string SenderDisplayName { get; set; }

        DateTime Date { get; set; }
              
        bool isMediaMessage { get; set; }

        string Text { get; set; }

        IJSQMessageMediaData Media { get; set; }
      
        uint Hash { get; set; }

    }


    public interface IJSQMessageMediaData
    {
        int Progress { get; set; }

        View MediaView { get; set; }

        View MediaPlaceholderView { get; set; }

        uint Hash { get; set; }

    } 
}
