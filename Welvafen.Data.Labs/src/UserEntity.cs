/*
 * Declares a user record whose four properties each wrap a private backing field and carry a
 * ColumnSpec attribute, with UserName as the only one flagged PrimaryKey.
 */
using System;

namespace Welvafen.Data.Labs
{
    [EntitySpec]
    public class UserEntity : ObjectEntity<UserEntity>
    {
        public UserEntity()
            : base()
        {
        }

        private string _UserName;

        /// <summary>
        /// The three flags are combined with bitwise OR, so this one attribute carries all of them.
        /// </summary>
        [ColumnSpec(SpecFlag.NotAllowNull | SpecFlag.PrimaryKey | SpecFlag.Unique)]
        public string UserName { get => _UserName; set => _UserName = value; }

        private Gender _Gender;

        [ColumnSpec(SpecFlag.NotAllowNull)]
        public Gender Gender { get => _Gender; set => _Gender = value; }

        private DateTime _Birthday;

        /// <summary>
        /// Birthday and Actived use ColumnSpec with no flags.
        /// </summary>
        [ColumnSpec]
        public DateTime Birthday { get => _Birthday; set => _Birthday = value; }


        private Boolean _Actived;
        [ColumnSpec]
        public Boolean Actived { get => _Actived; set => _Actived = value; }

    }
}
