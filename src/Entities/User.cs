/*
 * Base account type that Employee, Landlord and Tenant extend, holding names, contact details, a
 * role, an optional status and the login fields. The password is kept as PasswordHash plus Salt.
 * RefreshToken and ExpiresAt are nullable, so a user can exist with no active token.
 */
using Common.Enums;
using Common.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.Entities
{
    public  class User
    {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public UserStatus? Status { get; set; }
        public string PasswordHash { get; set; }
        public string Salt { get; set; }
        public string? RefreshToken { get; set; }
        public DateTime? ExpiresAt { get; set; }
        public DateTime CreateTime { get; set; }
        public DateTime UpdateTime { get; set; }
        public Role Role { get; set; }
    }
}
