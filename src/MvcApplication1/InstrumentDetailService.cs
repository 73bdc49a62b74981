/*
 * Implements the instrument and user service over one Entity Framework context held in a field, so
 * every method shares its change tracking, and each write calls SaveChanges at once. Passwords are
 * stored as a GUID salt followed by a Base64 PBKDF2 hash, and LogIn recovers that salt to re-hash
 * the offered password. Lookups by Id throw when no row matches, while Search and LogIn return
 * null on any exception.
 */
using MvcApplication1.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Web;

namespace MvcApplication1
{
    public class InstrumentDetailService : IInstrumentDetailService
    {
        Database1Entities2 de = new Database1Entities2();
        /// <summary>
        /// Derives 20 bytes by PBKDF2 from the password and the UTF-8 salt bytes over 10000
        /// iterations, then puts the salt in front. A GUID string salt is 36 characters long, which
        /// LogIn relies on.
        /// </summary>
        static string Hash(string Password, string Salt)
        {
            return Salt + Convert.ToBase64String(new Rfc2898DeriveBytes(Password, System.Text.Encoding.UTF8.GetBytes(Salt), 10000).GetBytes(20));
        }
        public List<InstrumentDetail> SurgicalSearch(string Type)
        {
            List<InstrumentDetail> li = de.InstrumentDetails.Where(a => a.Type == Type).ToList();
            return li;
        }
        public InstrumentDetail Portofolio(int Id)
        {
            InstrumentDetail obj = de.InstrumentDetails.First(x => x.Id == Id);
            return obj;
        }

        public void AddUser(User obj) 
        {
            obj.Password = Hash(obj.Password, Guid.NewGuid().ToString());
            de.Users.Add(obj);
            de.SaveChanges();
        }

        public List<InstrumentDetail> Search(string Name)
        { 
            try
            {
                List<InstrumentDetail> li = de.InstrumentDetails.Where(a => a.Name.Contains(Name) || a.Description.Contains(Name) || a.Price.Contains(Name)||a.Type.Contains(Name)).ToList();
                return li;
            }
            catch(Exception ex)
            {
                return null;
            }

            
        }

       
        public User LogIn(string Email, string Password)
        {
            try
            {
               // Filters by email in the database, then in memory takes the first 36 characters of
               // each stored value as the salt and compares the re-hash. If nothing matches, First
               // throws and null is returned.
               User obj = de.Users.Where(x=>x.Email==Email).ToList().First(x=>x.Password==Hash(Password, x.Password.Remove(36)));
               return obj;

            }
            catch(Exception ex)
            {
                return null;
            }
        }

        public void AddInstrument(InstrumentDetail obj) 
        {
            de.InstrumentDetails.Add(obj);
            de.SaveChanges();
        }

        public void AdminAdd(User obj)
        {
            obj.Password = Hash(obj.Password, Guid.NewGuid().ToString());
            de.Users.Add(obj);
            de.SaveChanges();
        }

        public InstrumentDetail SearchInstrument(int Id) 
        {
            InstrumentDetail obj = de.InstrumentDetails.First(x => x.Id == Id);
            return obj;
        }

        public List<InstrumentDetail> AllInstruments()
        {
            return de.InstrumentDetails.ToList();
        }

        public void UpdateInstrument(InstrumentDetail obj)
        {
            // Marks the whole entity modified, so every mapped column is written from obj's
            // current values.
            de.Entry(obj).State = Microsoft.EntityFrameworkCore.EntityState.Modified;
            de.SaveChanges();
        }
        public void ItemDelete(int Id) 
        {
            InstrumentDetail obj = de.InstrumentDetails.First(x=>x.Id==Id);

            de.InstrumentDetails.Remove(obj);
            de.SaveChanges();
        }
    }
}
