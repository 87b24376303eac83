/*
 * Builds SQLite statement strings from table names, column names and value arrays, which
 * DataBaseMG then runs. Values go inside single quotes after Escape doubles any quote they
 * contain. Table names, column names, column types and operators are joined in exactly as given.
 * Each builder writes element 0 first and then appends the rest with separators, so every array
 * must hold at least one element.
 */
using UnityEngine;
using System;

public class DBQueryCunstructor
{
    public DBQueryCunstructor()
    {
    }

    /// <summary>
    /// Doubles each single quote, so O'Neil becomes O''Neil inside a quoted SQL literal. null comes
    /// back unchanged, and string concatenation then turns it into nothing between the quotes.
    /// </summary>
    private static string Escape(string value)
    {
        return value == null ? value : value.Replace("'", "''");
    }

    /// <summary>
    /// Gets the create table query.
    /// </summary>
    /// <returns>
    /// The create table query.
    /// </returns>
    /// <param name='tableName'>
    /// Table name.
    /// </param>
    /// <param name='col'>
    /// Col.
    /// </param>
    /// <param name='colType'>
    /// Col type.
    /// </param>
    public static string GetCreateTableQuery(string tableName, string[] col, string[] colType)
    {
        // Names and types pair up by index. For example, col {id, name} with colType {INTEGER,
        // TEXT} gives CREATE TABLE t (id INTEGER, name TEXT).
        if (col.Length != colType.Length)
        {
            throw new Exception("columns.Length != colType.Length");
        }
        string pQuery = "CREATE TABLE " + tableName + " (" + col[0] + " " + colType[0];
        for (int pI = 1; pI < col.Length; pI++)
        {
            pQuery += ", " + col[pI] + " " + colType[pI];
        }
        pQuery += ")";
        return pQuery;
    }

    /// <summary>
    /// Gets the delete table if exists query.
    /// </summary>
    /// <returns>
    /// The delete table if exists query.
    /// </returns>
    /// <param name='tableName'>
    /// Table name.
    /// </param>
    public static string GetDeleteTableIfExistsQuery(string tableName)
    {
        return "DROP TABLE IF EXISTS " + tableName + ";";
    }

    /// <summary>
    /// Gets the read full table query.
    /// </summary>
    /// <returns>
    /// The read full table query.
    /// </returns>
    /// <param name='tableName'>
    /// Table name.
    /// </param>
    public static string GetReadFullTableQuery(string tableName)
    {
        return "SELECT * FROM " + tableName + ";";      
    }

    /// <summary>
    /// Gets the insert into query.
    /// </summary>
    /// <returns>
    /// The insert into query.
    /// </returns>
    /// <param name='tableName'>
    /// Table name.
    /// </param>
    /// <param name='values'>
    /// Values.
    /// </param>
    public static string GetInsertIntoQuery(string tableName, string[] values)
    {
        // Inserts by position and quotes every value as text. For example, values {1, a} gives
        // INSERT INTO t VALUES ('1', 'a'). SQLite requires the value count to match the table's
        // column count.
        string pQuery = "INSERT INTO " + tableName + " VALUES ('" + Escape(values[0]) + "'";
        for (int pI = 1; pI < values.Length; pI++)
        {
            pQuery += ", '" + Escape(values[pI]) + "'";
        }
        pQuery += ")";
        return pQuery;
    }

    /// <summary>
    /// Gets the update into query.
    /// </summary>
    /// <returns>
    /// The update into query.
    /// </returns>
    /// <param name='tableName'>
    /// Table name.
    /// </param>
    /// <param name='cols'>
    /// Cols.
    /// </param>
    /// <param name='colsvalues'>
    /// Colsvalues.
    /// </param>
    public static string GetUpdateIntoQuery(string tableName, string[] cols, string[] colsvalues, string selectkey, string selectvalue)
    {
        // The loop runs over colsvalues, so cols must be at least as long. For example, cols {hp,
        // lv}, values {10, 2} and key id=5 give UPDATE t SET hp = '10', lv ='2' WHERE id = '5'.
        string pQuery = "UPDATE " + tableName + " SET " + cols[0] + " = '" + Escape(colsvalues[0]) + "'";
        for (int pI = 1; pI < colsvalues.Length; pI++)
        {
            pQuery += ", " + cols[pI] + " ='" + Escape(colsvalues[pI]) + "'";
        }
        pQuery += " WHERE " + selectkey + " = '" + Escape(selectvalue) + "' ";
        return pQuery;
    }

    /// <summary>
    /// Gets the delete query.
    /// </summary>
    /// <returns>
    /// The delete query.
    /// </returns>
    /// <param name='tableName'>
    /// Table name.
    /// </param>
    /// <param name='cols'>
    /// Cols.
    /// </param>
    /// <param name='colsvalues'>
    /// Colsvalues.
    /// </param>
    public static string GetDeleteQuery(string tableName, string[] cols, string[] colsvalues)
    {
        // Conditions are joined with OR, so a row matching any one column/value pair is deleted.
        // For example, cols {id, id} with values {1, 2} removes rows 1 and 2.
        string pQuery = "DELETE FROM " + tableName + " WHERE " + cols[0] + " = '" + Escape(colsvalues[0]) + "'";
        for (int pI = 1; pI < colsvalues.Length; pI++)
        {
            pQuery += " or " + cols[pI] + " = '" + Escape(colsvalues[pI]) + "'";
        }
        return pQuery;
    }

    /// <summary>
    /// Gets the insert into specific query.
    /// </summary>
    /// <returns>
    /// The insert into specific query.
    /// </returns>
    /// <param name='tableName'>
    /// Table name.
    /// </param>
    /// <param name='cols'>
    /// Cols.
    /// </param>
    /// <param name='values'>
    /// Values.
    /// </param>
    public static string GetInsertIntoSpecificQuery(string tableName, string[] cols, string[] values)
    {
        if (cols.Length != values.Length)
        {
            throw new Exception("columns.Length != values.Length");
        }

        // Lists the named columns first, then the quoted values in the same order. The length
        // check above keeps the two lists the same size.
        string pQuery = "INSERT INTO " + tableName + "(" + cols[0];
        for (int pI = 1; pI < cols.Length; pI++)
        {
            pQuery += ", " + cols[pI];
        }
        pQuery += ") VALUES ('" + Escape(values[0]) + "'";
        for (int pI = 1; pI < values.Length; pI++)
        {
            pQuery += ", '" + Escape(values[pI]) + "'";
        }
        pQuery += ")";
        return pQuery;
    }

    /// <summary>           
    /// Gets the delete contents query.
    /// </summary>
    /// <returns>
    /// The delete contents query.
    /// </returns>
    /// <param name='tableName'>
    /// Table name.
    /// </param>
    public static string GetDeleteContentsQuery(string tableName)
    {
        // Has no WHERE clause, so it removes every row but keeps the table definition.
        return "DELETE FROM " + tableName;
    }

    public static string GetSelectWhereQuery(string tableName, string[] items, string[] col, string[] operation, string[] values)
    {
        // Each operation string goes verbatim between its column and the quoted value, and
        // conditions are joined with AND. For example, items {name}, col {lv}, operation {>},
        // values {3} gives SELECT name FROM t WHERE lv>'3'.
        if (col.Length != operation.Length || operation.Length != values.Length)
        {
            throw new Exception("col.Length != operation.Length != values.Length");
        }
        string pQuery = "SELECT " + items[0];
        for (int pI = 1; pI < items.Length;pI++)
        {
            pQuery += ", " + items[pI];
        }
        pQuery += " FROM "+ tableName +" WHERE " + col[0] + operation[0] + "'" + Escape(values[0]) + "' ";
        for(int pI = 1; pI < col.Length; pI++)
        {
            pQuery += " AND " + col[pI] + operation[pI] + "'" + Escape(values[pI]) + "' ";
        }
        return pQuery;
    }
}
