/*
 * Static facade over the ChatMessage table. A single instance built in the static constructor
 * holds one RalroLixDatabase connection to the shared database file, and every public method
 * forwards to that connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SQLite;

namespace RalroLix.Droid.Core
{
    public class ChatMessageRepository
    {
        private RalroLixDatabase db;
        protected static string dbLocation;
        protected static ChatMessageRepository me;

        /// <summary>
        /// Runs once on first use of the class, so the database file is opened and its tables are
        /// created before any query.
        /// </summary>
        static ChatMessageRepository()
        {
            me = new ChatMessageRepository();
        }

        protected ChatMessageRepository()
        {
            dbLocation = DatabaseFilePath;
            this.db = new RalroLixDatabase(dbLocation);
        }

        public static string DatabaseFilePath
        {
            get
            {
                var sqliteFilename = "CaaSDB.db3";
                return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), sqliteFilename);
            }
        }

        public static ChatMessage GetChatMessage(int id)
        {
            return me.db.GetItem<ChatMessage>(id);
        }

        public static IEnumerable<ChatMessage> GetChatMessages()
        {
            return me.db.GetItems<ChatMessage>();
        }

        public static List<ChatMessage> GetChatMessages(int chatRoomId)
        {
            return me.db.Query<ChatMessage>("select * from ChatMessage where ChatRoomId = ?", chatRoomId);
        }

        public static int SaveChatMessage(ChatMessage item)
        {
            // An item with Id 0 is inserted, and any other Id updates the existing row; see
            // RalroLixDatabase.SaveItem for the return value.
            return me.db.SaveItem(item);
        }

        public static int DeleteChatMessage(int id)
        {
            return me.db.DeleteItem<ChatMessage>(id);
        }

        public static void DeleteAllChatRoomMessagesFromDate(DateTime date, string senderId, int chatRoomId)
        {
            // Selects messages in the room that were received strictly after date and were not
            // sent by senderId, then deletes them one by one by primary key.
            var messages = me.db.Query<ChatMessage>("select * from ChatMessage where ChatRoomId = ? and ReceivedTimeStamp > ? and SenderId <> ? ", chatRoomId, date, senderId);
            foreach (var msg in messages)
            {
                me.db.DeleteItem<ChatMessage>(msg.Id);
            }
        }
    }
}
