/*
 * Declares a delegate type for methods that take one DependencyObject and return nothing.
 */
using System.Windows;

namespace beautiful_flower.system
{
    delegate void DelegateRemoveObject(DependencyObject obj);
}
