using System;
using System.Collections.Generic;

/// <summary>
/// Represents a set of entities of a certain type to be exported,
/// along with the paging query function.
/// </summary>
public class ExportSet
{
    /// <summary>
    /// Stored once at construction; every page fetch runs this same delegate.
    /// </summary>
    private readonly Func<int, int, List<object>> _queryFunc;

    public Type EntityType { get; }
    public string TableName { get; }
    public string? Schema { get; }

    public ExportSet(Type entityType, string tableName, string? schema, Func<int, int, List<object>> queryFunc)
    {
        EntityType = entityType;
        TableName = tableName;
        Schema = schema;
        _queryFunc = queryFunc;
    }

    /// <summary>
    /// Arguments pass straight to the query delegate; this class adds no bounds or null checks, so
    /// a negative skip or zero take reaches the query unchanged.
    /// </summary>
    public List<object> GetPage(int skip, int take) =>
        _queryFunc(skip, take);
}
