/*
 * Declares an empty SignInDialog class in the layout namespace.
 */
namespace veltaren.dk.BlazorUI.Layout;

public class SignInDialog
{
}
