/*
 * Static facade over the ChatRoom table in the same database file that ChatMessageRepository uses.
 * A single instance created in the static constructor owns its own RalroLixDatabase connection;
 * the two repositories serialize their item calls on that class's shared static lock. Lookups
 * return a room only when exactly one row matches. The column updaters and the DTO sync log
 * exceptions instead of throwing, so callers get no signal when a write fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalroLix.Backend.Service.ServiceModel.Types;
using SQLite;
using System.IO;

namespace RalroLix.Droid.Core
{
    public class ChatRoomRepository
    {
        private RalroLixDatabase db;
        protected static string dbLocation;
        protected static ChatRoomRepository me;

        /// <summary>
        /// Runs once on first use and opens a second connection to the same file as
        /// ChatMessageRepository.
        /// </summary>
        static ChatRoomRepository()
        {
            me = new ChatRoomRepository();
        }

        protected ChatRoomRepository()
        {
            dbLocation = DatabaseFilePath;
            this.db = new RalroLixDatabase(dbLocation);
        }

        /// <summary>
        /// Must stay identical to ChatMessageRepository.DatabaseFilePath, or the two repositories
        /// would write to different files.
        /// </summary>
        public static string DatabaseFilePath
        {
            get
            {
                var sqliteFilename = "CaaSDB.db3";
                return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), sqliteFilename);
            }
        }

        public static ChatRoom GetChatRoom(int consultationId)
        {
            var chatRooms = me.db.Query<ChatRoom>("select * from ChatRoom where ConsultationId = ?", consultationId);
            // Returns null both when no room matches and when several rooms share the consultation
            // id, so duplicates are treated as not found.
            if (chatRooms.Count == 1)
                return chatRooms[0];
            else
                return null;
        }

        public static List<ChatRoom> GetChatRooms()
        {
            return me.db.GetItems<ChatRoom>().ToList();
        }

        public static ChatRoom GetChatRoom(string ChannelName)
        {
            // Same single-match rule as the consultation lookup: zero or several rooms with this
            // channel name give null.
            var chatRooms = me.db.Query<ChatRoom>("select * from ChatRoom where ChannelName = ?", ChannelName);
            if (chatRooms.Count == 1)
                return chatRooms[0];
            else
                return null;
        }

        public static int SaveChatRoom(ChatRoom item)
        {
            return me.db.SaveItem(item);
        }

        public static int DeleteChatRoom(int id)
        {
            return me.db.DeleteItem<ChatRoom>(id);
        }

        /// <summary>
        /// Writes a single column by primary key; a missing Id updates no rows, and any exception
        /// is logged and swallowed.
        /// </summary>
        public static void UpdateLastFetchedMessageTimeToken(int id, string timetoken)
        {
            try
            {
                me.db.Execute("UPDATE ChatRoom Set LastUnsubscribtionTimeToken = ? WHERE Id = ?", timetoken, id);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex); 
            }

        }

        public static void UpdateCompletionPercentage(int id, int CompletionPercentage)
        {
            try
            {
                me.db.Execute("UPDATE ChatRoom Set CompletionPercentage = ? WHERE Id = ?", CompletionPercentage, id); 
            }
            catch (Exception ex)
            {
                Logger.LogException(ex); 
            }
        }

        public static void UpdateLastState(int id, string LastState)
        {
            try
            {
                me.db.Execute("UPDATE ChatRoom Set LastState = ? WHERE Id = ?", LastState, id); 
            }
            catch (Exception ex)
            {
                Logger.LogException(ex); 
            }
        }

        /// <summary>
        /// Some ChatRooms DTOs returned by the webservices repo will not contain some fields that are already known to the client and not sent anytime soon to the server. Eg endpoints. 
        /// This method updates the local data and preserves
        /// </summary>
        /// <param name="Dtos">Dt os.</param>
        public static void SyncChatRoomsWithDtos(IList<ConsultationSessionDto> Dtos)
        {
            // Updates only the four SNS endpoint columns of existing rooms matched by
            // ConsultationId, so other local fields are kept and no rooms are created. The whole
            // batch runs in one transaction. A failing DTO is logged and the loop goes on with the
            // next one, and a DTO whose consultation has no local room changes nothing.
            try
            {
                var database = me.db;
                database.BeginTransaction();
                foreach (var dto in Dtos)
                {
                    try
                    {
                        me.db.CreateCommand("UPDATE ChatRoom Set CustomerSNSEndPointArn = ?, CustomerSNSVoIPEndPointArn = ?, DoctorSNSEndPointArn = ?, DoctorSNSVoIPEndPointArn = ?  WHERE ConsultationId = ?", dto.CustomerSNSEndPointArn, dto.CustomerSNSVoIPEndPointArn, dto.DoctorSNSEndPointArn, dto.DoctorSNSVoIPEndPointArn, dto.ConsultationId).ExecuteNonQuery();

                    }
                    catch (Exception ex)
                    {
                        Logger.LogException(ex); 
                    }
                }
                // If this fails, sqlite-net rolls the transaction back and the exception is
                // logged.
                database.Commit();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex); 
            }
        }
    }
}
