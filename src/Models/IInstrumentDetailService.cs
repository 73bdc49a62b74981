/*
 * Declares the operations on instruments and users: search by type or name, fetch one by id, list,
 * add, update and delete instruments, register users and admins, and log in.
 */
using MvcApplication1.Models;
using System;
using System.Collections.Generic;
using System.Web;
namespace MvcApplication1
{
    /// <summary>
    /// With no access modifier, the interface is visible only inside its own assembly.
    /// </summary>
    interface IInstrumentDetailService
    {
        // Method created to Search, SearchInstrument,Admin-AllInstrument,Add Into InstrumentDetail Table
        List<InstrumentDetail> SurgicalSearch(string Type);
        InstrumentDetail Portofolio(int Id);
        void AddUser(User obj);
        List<InstrumentDetail> Search(string Name);
        User LogIn(string Email, string Password);
        void AddInstrument(InstrumentDetail obj);
        void AdminAdd(User obj);
        InstrumentDetail SearchInstrument(int Id);
        List<InstrumentDetail> AllInstruments();
        void UpdateInstrument(InstrumentDetail obj);
        void ItemDelete(int Id);
    }
}
