/*
 * Declares delegate signatures for data-layer events; EmbeddedSqlRunner raises
 * SqlRunnerEventHandler after executing each GO-delimited batch.
 */
using System;

namespace MidaNia.Data
{
    public delegate void DataProgressEventHandler(object sender, DataProgressEventArgs eventArgs);

    public delegate void DbServerEventHandler(object sender, DbServerEventArgs e);

    public delegate void SqlRunnerEventHandler(object sender, EventArgs eventArgs);
}
