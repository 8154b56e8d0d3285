/*
 * SQLite connection that creates the Config, ChatRoom and ChatMessage tables on open. It offers
 * generic get, save and delete helpers for IBusinessEntity types keyed by Id.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using SQLite;

namespace RalroLix.Droid.Core
{
    public class RalroLixDatabase : SQLiteConnection
    {
        /// <summary>
        /// Static, so every connection instance, including those of both repositories, serializes
        /// its item calls on the same lock.
        /// </summary>
        static object locker = new object();

        /// <summary>
        /// The second base argument makes sqlite-net store DateTime values as ticks. CreateTable
        /// creates missing tables and adds missing columns.
        /// </summary>
        public RalroLixDatabase(string path) : base(path, true)
        {
            CreateTable<Config>();
            CreateTable<ChatRoom>();
            CreateTable<ChatMessage>();
        }

        /// <summary>
        /// Get all Items.
        /// </summary>
        public IEnumerable<T> GetItems<T>() where T : IBusinessEntity, new()
        {
            lock (locker) {
                // ToList runs the query while the lock is held, so the caller gets a finished
                // list.
                return (from i in Table<T>() select i).ToList();
            }
        }

        /// <summary>
        /// Get Item from Id.
        /// </summary>
        public T GetItem<T>(int id) where T : IBusinessEntity, new()
        {
            lock (locker) {
                return Table<T>().FirstOrDefault(x => x.Id == id);
            }
        }

        /// <summary>
        /// Save Item by inserting or updating.
        /// </summary>
        public int SaveItem<T>(T item) where T : IBusinessEntity
        {
            lock (locker) {
                // Id 0 marks a new row. For inserts, sqlite-net's Insert returns the number of
                // rows added and writes the generated key back to item.Id.
                if (item.Id != 0) {
                    Update(item);
                    return item.Id;
                }
                else {
                    return Insert(item);
                }
            }
        }

        /// <summary>
        /// Delete Item.
        /// </summary>
        public int DeleteItem<T>(int id) where T : IBusinessEntity, new()
        {
            lock (locker) {
                // sqlite-net deletes by the primary key value.
                return Delete<T>(id);
            }
        }
    }
}
