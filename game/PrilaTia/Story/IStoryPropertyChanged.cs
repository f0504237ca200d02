/*
 * Property change notification with FPropertyChangedEventArgs, plus a public method to raise it by
 * name.
 */
using System;

namespace PrilaTia.Story
{
    public interface IStoryPropertyChanged
    {
        event EventHandler<FPropertyChangedEventArgs> PropertyChanged;

        void RaisePropertyChanged(string propertyName);
    }
}
