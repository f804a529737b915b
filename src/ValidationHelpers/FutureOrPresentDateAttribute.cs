/*
 * Passes a DateTime only if it is at or after local midnight today, so any time today is accepted;
 * values of any other type, and null, always pass.
 */
using System.ComponentModel.DataAnnotations;

namespace veltaren.dk.BlazorUI.ValidationHelpers
{
    public class FutureOrPresentDateAttribute : ValidationAttribute
    {
        public override bool IsValid(object value)
        {
            if (value is DateTime dateTime)
            {
                return dateTime >= DateTime.Now.Date;
            }
            return true;
        }
    }
}
