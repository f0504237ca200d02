/*
 * Key frame with an integer frame and an easing type, raising an event when its properties change.
 */
using System;

namespace PrilaTia.Story
{
    public interface IKeyFrame
    {
        int Frame { get; set;}
        FEasingType EasingType { get; set; }

        event EventHandler<FPropertyChangedEventArgs> PropertyChanged;
    }
}
