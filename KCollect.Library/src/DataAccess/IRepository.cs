using System;
using System.Collections.Generic;
using KCollect.Entities;

namespace KCollect.DataAccess
{
    /// <summary>
    /// Data access contract for CodeBook, Header and Item records. Each record set is divided by a
    /// string type, whose known values come from the matching Get...Types method. It extends
    /// IDisposable, so the code that obtains a repository owns it and must dispose it when
    /// finished.
    /// </summary>
    public interface IRepository : IDisposable
    {
        #region CodeBook methods

        /// <summary>
        /// Vrací seznam typů v CodeBooku.
        /// </summary>
        List<string> GetCodeBookTypes();

        /// <summary>
        /// Vrací všechny položky v CodeBooku zvoleného typu.
        /// </summary>
        /// <param name="type">Typ položky.</param>
        IEnumerable<CodeBook> GetAllCodeBookItems(string type);

        /// <summary>
        /// Vrací všechny položky v CodeBooku zvoleného typu, seřazeny dle daného parametru.
        /// </summary>
        /// <param name="type">Typ položky.</param>
        /// <param name="sort">Seřazovací parametry.</param>
        IEnumerable<CodeBook> GetAllCodeBookItems(string type, string sort);

        /// <summary>
        /// Vrací položku v CodeBooku dle Id.
        /// </summary>
        /// <param name="id">Id v CodeBooku.</param>
        CodeBook GetCodeBookById(int id);

        /// <summary>
        /// Vrací položku v CodeBooku s daným typem a hodnotou daného parametru.
        /// </summary>
        /// <param name="type">Typ položky.</param>
        /// <param name="propertyName">Název property.</param>
        /// <param name="value">Hodnota property.</param>
        List<CodeBook> FindCodeBookByProperty(string type, string propertyName, string value);

        #endregion

        #region Header methods

        /// <summary>
        /// Vrací seznam typů v Headeru.
        /// </summary>
        List<string> GetHeaderTypes();

        /// <summary>
        /// Vrací všechny položky v Headeru zvoleného typu.
        /// </summary>
        /// <param name="type">Typ položky.</param>
        IEnumerable<Header> GetAllHeaders(string type);

        /// <summary>
        /// Vrací všechny položky v Headeru zvoleného typu, seřazeny dle daného parametru.
        /// </summary>
        /// <param name="type">Typ položky.</param>
        /// <param name="sort">Seřazovací parametry.</param>
        IEnumerable<Header> GetAllHeaders(string type, string sort);

        /// <summary>
        /// Vrací položku v Headeru dle Id.
        /// </summary>
        /// <param name="id">Id v Headeru.</param>
        Header GetHeaderById(int id);

        /// <summary>
        /// Vrací položku v Headeru s daným typem a hodnotou daného parametru.
        /// </summary>
        /// <param name="type">Typ položky.</param>
        /// <param name="propertyName">Název property.</param>
        /// <param name="value">Hodnota property.</param>
        List<Header> FindHeaderByProperty(string type, string propertyName, string value);

        /// <summary>
        /// Vloží hlavičku do databáze.
        /// </summary>
        Header InsertHeader(Header header);

        /// <summary>
        /// Aktualizuje hlavičku v databázi.
        /// </summary>
        bool UpdateHeader(Header header);

        /// <summary>
        /// Takes the same header Id used by GetHeaderById and GetItemsByHeaderId. Unlike
        /// UpdateHeader it returns an int rather than a bool, so the result must not be read as a
        /// success flag; what the number holds is set by the implementation.
        /// </summary>
        int DeleteHeaderWithItems(int headerId);

        #endregion

        #region Item methods

        /// <summary>
        /// Vrací seznam typů v Item.
        /// </summary>
        List<string> GetItemTypes();

        /// <summary>
        /// Vrací všechny položky v Item zvoleného typu.
        /// </summary>
        /// <param name="type">Typ položky.</param>
        IEnumerable<Item> GetAllItems(string type);

        /// <summary>
        /// Vrací všechny položky v Item zvoleného typu, seřazeny dle daného parametru.
        /// </summary>
        /// <param name="type">Typ položky.</param>
        /// <param name="sort">Seřazovací parametry.</param>
        IEnumerable<Item> GetAllItems(string type, string sort);

        /// <summary>
        /// Vrací všechny položky v Item patřící k hlavičce s daným Id.
        /// </summary>
        /// <param name="headerId">Id hlavičky.</param>
        IEnumerable<Item> GetItemsByHeaderId(int headerId);

        /// <summary>
        /// Vrací položku v Item dle Id.
        /// </summary>
        /// <param name="id">Id v Item.</param>
        Item GetItemById(int id);

        /// <summary>
        /// Vrací položku v Item s daným typem a hodnotou daného parametru.
        /// </summary>
        /// <param name="type">Typ položky.</param>
        /// <param name="propertyName">Název property.</param>
        /// <param name="value">Hodnota property.</param>
        List<Item> FindItemByProperty(string type, string propertyName, string value);

        /// <summary>
        /// Vrací položku v Item s daným typem a hodnotou daného parametru.
        /// Vyhledávání je omezeno pouze na položky s daným headerId.
        /// </summary>
        List<Item> FindItemByPropertyInHeader(int headerId, string type, string propertyName, string value);

        /// <summary>
        /// Vloží položku do databáze.
        /// </summary>
        Item InsertItem(Item item);

        /// <summary>
        /// Aktualizuje položku v databázi.
        /// </summary>
        bool UpdateItem(Item item);

        /// <summary>
        /// Takes an item Id as used by GetItemById. It returns a bool like UpdateItem, not the int
        /// of DeleteHeaderWithItems, so headers and items report deletion results in different
        /// ways.
        /// </summary>
        bool DeleteItem(int itemId);

        #endregion
    }
}
