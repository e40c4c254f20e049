/*
 * Stand-in for Dapper.Contrib, which the NuGet registry here does not serve: only the three mapping
 * attributes that the contract models carry. TableAttribute keeps the table name it is given, so a
 * caller can read it back by reflection.
 */
using System;

namespace Dapper.Contrib.Extensions
{
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        public TableAttribute(string tableName)
        {
            Name = tableName;
        }

        public string Name { get; set; }
    }

    /// <summary>
    /// Marks a database-generated key, left out of inserts.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class KeyAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a property with no column, left out of inserts and updates.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ComputedAttribute : Attribute
    {
    }
}
