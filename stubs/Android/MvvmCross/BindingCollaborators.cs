// Stands in for MvvmCross's MvxCommandParameterValueConverter and MvxWrappingCommand
// (MvvmCross.Binding.ValueConverters): "Click Cmd, CommandParameter=X" in an MvxBind binds the
// command so that it runs with X.
using System;
using System.Globalization;
using System.Windows.Input;
using MvvmCross.Platform.Converters;

namespace MvvmCross.Binding.ValueConverters
{
    public class MvxCommandParameterValueConverter : MvxValueConverter<ICommand, ICommand>
    {
        protected override ICommand Convert(ICommand value, Type targetType, object parameter, CultureInfo culture)
        {
            return value == null ? null : new MvxWrappingCommand(value, parameter);
        }
    }

    public class MvxWrappingCommand : ICommand
    {
        readonly ICommand _wrapped;
        readonly object _parameter;

        public MvxWrappingCommand(ICommand wrapped, object commandParameter)
        {
            _wrapped = wrapped;
            _parameter = commandParameter;
        }

        public event EventHandler CanExecuteChanged
        {
            add { _wrapped.CanExecuteChanged += value; }
            remove { _wrapped.CanExecuteChanged -= value; }
        }

        public bool CanExecute(object parameter) { return _wrapped.CanExecute(_parameter); }
        public void Execute(object parameter) { _wrapped.Execute(_parameter); }
    }
}
