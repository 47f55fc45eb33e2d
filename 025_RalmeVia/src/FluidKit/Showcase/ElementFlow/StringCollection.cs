/*
 * Observable list of strings under a non-generic type name, so edits raise change notifications.
 */
using System;
using System.Collections.ObjectModel;

namespace FluidKit.Showcase.ElementFlow
{
    public class StringCollection : ObservableCollection<String>
    {
    }
}
