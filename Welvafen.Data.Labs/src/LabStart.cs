/*
 * Provides startup and shutdown hooks, of which only DoPostDatabaseStart does any work: it seeds
 * two user records. Each user is first looked up by user name, and it is created only when that
 * lookup returns null, so an existing user is left unchanged. Every other hook body is empty.
 */
using System;
using Welvafen.Data;

namespace Welvafen.Data.Labs
{
    public class LabStart : Welvafen.IStart
    {
        public void DoPreStart(object sender, System.EventArgs e)
        {
        }

        public void DoBuiltInStart(object sender, System.EventArgs e)
        {
        }

        public void DoPlugInStart(object sender, System.EventArgs e)
        {
        }

        public void DoPreDatabaseStart(object sender, System.EventArgs e)
        {

        }

        public void DoDatabaseStart(object sender, System.EventArgs e)
        {

        }

        public void DoPostDatabaseStart(object sender, EventArgs e)
        {
            // A null result means no user with this name exists yet, so one is built with fixed
            // field values and added.
            var talnelix = UserEntity.Get("talnelix");
            if (null == talnelix) {
                talnelix = new UserEntity();
                talnelix.UserName = "talnelix";
                talnelix.Gender = Gender.Male;
                talnelix.Birthday = new DateTime(1971, 8, 31);
                talnelix.Actived = true;
                talnelix.Flag = true;

                var result = talnelix.Add();
                // A failed Add is only logged under the "LabStart" tag. Nothing is thrown, so the
                // second user is still checked.
                if (!result.Success) {
                    Welvafen.Logger.Error("LabStart", result.Message, result.ToAny());
                }
            }

            var partner = UserEntity.Get("partner");
            if (null == partner) {
                partner = new UserEntity();
                partner.UserName = "partner";
                partner.Gender = Gender.Unknown;
                partner.Birthday = new DateTime(2012, 3, 10);
                // The second user is created inactive, unlike the first.
                partner.Actived = false;
                partner.Flag = true;

                var result = partner.Add();
                if (!result.Success) {
                    Welvafen.Logger.Error("LabStart", result.Message, result.ToAny());
                }
            }
        }

        public void DoPostStart(object sender, System.EventArgs e)
        {
        }

        public void DoPlugInTerminate(object sender, System.EventArgs e)
        {
        }

        public void DoBuiltInTerminate(object sender, System.EventArgs e)
        {
        }

        public void DoPostTerminate(object sender, System.EventArgs e)
        {
        }
    }
}
