/*
 * Renders a sign-in dialog as fixed markup: email and password fields, a remember-me checkbox, a
 * forgot-password link, a register link and a reset-password block. The component binds no events
 * and reads no field values, so both submit buttons and the forgot link act only through the HTML
 * itself or through script outside this class.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace veltaren.dk.BlazorUI.Components
{
    public class SignInDialog : ComponentBase
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // One markup frame at sequence 0 holds the whole dialog. The ids sign-in-dialog,
            // forgot and forgot_pw and the class mfp-hide are the only hooks such script can use,
            // so renaming them detaches it. The forgot link's javascript:void(0) href makes a
            // click do nothing by itself.
            builder.AddMarkupContent(0,
                "<div id=\"sign-in-dialog\" class=\"zoom-anim-dialog mfp-hide\">" +
                "<div class=\"small-dialog-header\"><h3>Log ind</h3></div>\r\n" +
                "<form><div class=\"sign-in-wrapper\">" +
                "<div class=\"form-group\"><label>Email</label>\r\n" +
                "<input type=\"email\" class=\"form-control\" name=\"email\" id=\"email\">\r\n" +
                "<i class=\"icon_mail_alt\"></i></div>\r\n" +
                "<div class=\"form-group\"><label>Password</label>\r\n" +
                "<input type=\"password\" class=\"form-control\" name=\"password\" id=\"password\" value=\"\">\r\n" +
                "<i class=\"icon_lock_alt\"></i></div>\r\n" +
                "<div class=\"clearfix add_bottom_15\"><div class=\"checkboxes float-start\"><label class=\"container_check\">\r\n" +
                "    Husk mig\r\n" +
                "    <input type=\"checkbox\">\r\n" +
                "    <span class=\"checkmark\"></span></label></div>\r\n" +
                "<div class=\"float-end mt-1\"><a id=\"forgot\" href=\"javascript:void(0);\">Glemt Password?</a></div></div>\r\n" +
                "<div class=\"text-center\"><input type=\"submit\" value=\"Log In\" class=\"btn_1 full-width\"></div>\r\n" +
                "<div class=\"text-center\">\r\n" +
                "    Har du ikke en konto?<a href=\"/register\"> Opret konto</a></div>\r\n" +
                "<div id=\"forgot_pw\"><div class=\"form-group\"><label>Please confirm login email below</label>\r\n" +
                "<input type=\"email\" class=\"form-control\" name=\"email_forgot\" id=\"email_forgot\">\r\n" +
                "<i class=\"icon_mail_alt\"></i></div>\r\n" +
                "<p>You will receive an email containing a link allowing you to reset your password to a new preferred one.</p>\r\n" +
                "<div class=\"text-center\"><input type=\"submit\" value=\"Reset Password\" class=\"btn_1\"></div></div>" +
                "</div></form></div>");
        }
    }
}
