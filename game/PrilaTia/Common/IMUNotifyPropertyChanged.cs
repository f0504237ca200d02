/*
 * Extends INotifyPropertyChanged with a public method that raises the change event for any
 * property name.
 */
using System.ComponentModel;

namespace PrilaTia.Common
{
    ///扩展的暴露公共的RaisePropertyChanged以便修改PropertyName
    public interface IMUNotifyPropertyChanged : INotifyPropertyChanged
    {
        void RaisePropertyChanged(string propertyName);
    }
}
