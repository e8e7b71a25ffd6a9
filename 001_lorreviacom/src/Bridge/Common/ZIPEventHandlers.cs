/*
 * Handler signatures for ZIP start, completion, before-entry and per-entry events, each taking a
 * sender and its own event argument type.
 */
using System;

namespace lorrevia.com.Bridge.Common
{
    public delegate void ZIPStartEventHandler(Object sender, ZIPStartEventArgs e);
    public delegate void ZIPCompleteEventHandler(Object sender, ZIPCompleteEventArgs e);
    public delegate void ZIPBeforeEntryEventHandler(Object sender, ZIPBeforeEntryEventArgs e);
    public delegate void ZIPEntryEventHandler(Object sender, ZIPEntryEventArgs e);
}
