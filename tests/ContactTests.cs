/*
 * xUnit tests that check Contact's annotation-based validation messages and the status strings
 * SendMail returns, starting from a shared valid contact.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using ValleRex.Models;
using Xunit;

public class ContactTests
{
    readonly Contact contact = new Contact { Name = "Jane Doe", Email = "jane@example.com", Reason = "Quote for a site" };

    [Fact]
    public void Validate()
    {
        // Passing true validates every attribute, not only Required ones.
        Assert.True(Validator.TryValidateObject(contact, new ValidationContext(contact), null, true));
        var invalid = new Contact { Name = "Jane", Email = "jane", Reason = "" };
        var results = new List<ValidationResult>();
        Validator.TryValidateObject(invalid, new ValidationContext(invalid), results, true);
        // The messages must come back in exactly this order.
        Assert.Equal(new[] { "Full name must be between 6 and 60 characters", "Please enter a valid email address", "Please enter reason" }, results.ConvertAll(r => r.ErrorMessage));
    }

    [Fact]
    public void SendMail()
    {
        Assert.Equal("Mail sent", contact.SendMail());
        // xUnit builds a fresh class instance per test, so this change doesn't reach Validate.
        contact.Email = "jane";
        Assert.Equal("Mail not sent, please contact IT Support", contact.SendMail());
    }
}
