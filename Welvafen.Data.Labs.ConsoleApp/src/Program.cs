/*
 * Loads the user entities that match a filter, sorted by user name in descending order, prints
 * each one's title value, and waits for a key press while the heartbeat singleton is held.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Welvafen.Applications;
using Welvafen.Data.Sources;

namespace Welvafen.Data.Labs.ConsoleApp
{
    class Program
    {
        static void Main(string[] args)
        {
            using(Heartbeat.Singleton)
            {
                 // Keeps users whose Flag is set and whose Birthday is after 1 January 1900, plus
                 // every user with Actived set.
                 List<UserEntity> collection = UserEntity.Sql().Where(x => (x.Flag == true & x.Birthday > new DateTime(1900, 1, 1)) | x.Actived == true).Descending(x => x.UserName).Query();
                 collection.ForEach(x => Console.WriteLine(x.TitleValue));
                 Console.Write("Press any key to exit.");
                 Console.ReadKey();
            }
        }
    }
}
