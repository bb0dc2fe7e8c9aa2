/*
 * Holds a contact form's input, checked by the data annotation attributes, and mails it. SendMail
 * reads the SMTP host and recipient from environment variables and returns a status message
 * instead of throwing.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.Mail;

namespace ValleRex.Models
{
    public class Contact
    {
        [Display(Name = "Full Name")]
        [Required(ErrorMessage = "Please enter full name")]
        [DataType(DataType.Text)]
        [StringLength(60, MinimumLength = 6, ErrorMessage = "Full name must be between 6 and 60 characters")]
        public string Name { get; set; }

        [Required(ErrorMessage = "Please enter email address")]
        [EmailAddress(ErrorMessage = "Please enter a valid email address")]
        public string Email { get; set; }

        public string Subject { get; set; }

        [Required(ErrorMessage = "Please enter reason")]
        [DataType(DataType.MultilineText)]
        [StringLength(20, MinimumLength = 10, ErrorMessage = "Reason must be between 10 and 20 characters")]
        public string Reason { get; set; }
        /// <summary>
        /// Mails the contact through the SMTP server in SMTP_HOST to MAIL_TO and says whether it was sent.
        /// </summary>
        public string SendMail()
        {
            try
            {
                // The using declaration disposes the client when the method exits, whether Send
                // returns or throws.
                using var client = new SmtpClient(Environment.GetEnvironmentVariable("SMTP_HOST"), 25);
                // The visitor's address is the sender, and the body is Name and Reason on separate
                // lines.
                client.Send(Email, Environment.GetEnvironmentVariable("MAIL_TO"), Subject, Name + "\n" + Reason);
                return "Mail sent";
            }
            catch
            {
            }
            // Reached only after an exception, whose details are dropped.
            return "Mail not sent, please contact IT Support";
        }

    }
}
