using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.BioCTSCore.UI.WPF.ViewModel;

/// <summary>
/// Base of the tree view models: raises PropertyChanged when a property set through SetProperty changes.
/// </summary>
public abstract class ViewModelBase : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;

    protected void OnPropertyChanged([CallerMemberName] string? propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value))
        {
            return false;
        }

        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }
}
