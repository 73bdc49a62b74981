/*
 * xUnit tests that drive the instrument and user APIs through an in-memory Web API server, plus
 * one test that calls the service directly. The constructor gives each test a fresh temp
 * DataDirectory and its own client, and helpers build items, post them and read lists back as
 * comma-joined names.
 */
using MvcApplication1;
using MvcApplication1.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;
using Xunit;

public class JobTests
{
    HttpClient client;

    public JobTests()
    {
        // xUnit creates a new instance for each test, so each test sets its own new DataDirectory;
        // the list assertions expect to see only that test's items.
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(dir);
        AppDomain.CurrentDomain.SetData("DataDirectory", dir);
        HttpConfiguration config = new HttpConfiguration();
        WebApiConfig.Register(config);
        client = new HttpClient(new HttpServer(config)) { BaseAddress = new Uri("http://localhost/api/"), Timeout = System.Threading.Timeout.InfiniteTimeSpan };
    }

    static InstrumentDetail Item(string name, string type, string price)
    {
        // Example: Item("Scalpel", "Cutting", "12") gives Description "Used for cutting" and Image
        // "Scalpel.png", which the search tests rely on.
        return new InstrumentDetail { Name = name, Description = "Used for " + type.ToLower(), Price = price, MinimumQuantity = "1", AvailablePieces = "9", Type = type, Image = name + ".png" };
    }

    T Get<T>(string uri)
    {
        // Blocks on each task and reads the body as T without checking the status code.
        return client.GetAsync(uri).Result.Content.ReadAsAsync<T>().Result;
    }

    string Names(string uri)
    {
        // An empty list yields an empty string, which the refused-instrument test compares
        // against.
        return string.Join(",", Get<List<InstrumentDetail>>(uri).Select(i => i.Name));
    }

    int Add(string name, string type)
    {
        // Returns the Id from the response body, which Post echoes back after AddInstrument.
        return client.PostAsJsonAsync("instruments", Item(name, type, "12")).Result.Content.ReadAsAsync<InstrumentDetail>().Result.Id;
    }

    HttpResponseMessage PostUser(string uri, string password)
    {
        return client.PostAsJsonAsync(uri, new User { Email = "ann@example.com", Password = password }).Result;
    }

    [Fact]
    public void Text_search_matches_name_description_price_and_type_only()
    {
        InstrumentDetailService obj = new InstrumentDetailService();
        obj.AddInstrument(Item("Scalpel", "Cutting", "12"));
        obj.AddInstrument(Item("Forceps", "Grasping", "30"));
        // Each probe matches one field: "Scal" the name, "for cutting" the description, "12" the
        // price and "Cutt" the type; the image name must not match.
        foreach (string text in new[] { "Scal", "for cutting", "12", "Cutt" })
            Assert.Equal("Scalpel", Assert.Single(obj.Search(text)).Name);
        Assert.Empty(obj.Search("Scalpel.png"));
    }

    [Fact]
    public void Added_instruments_are_listed_and_found_by_text()
    {
        Add("Scalpel", "Cutting");
        Add("Forceps", "Grasping");
        Assert.Equal("Scalpel,Forceps", Names("instruments"));
        Assert.Equal("Forceps", Names("instruments?name=Forc"));
    }

    [Fact]
    public void Type_search_answers_that_type_only()
    {
        Add("Scalpel", "Cutting");
        Add("Forceps", "Grasping");
        Add("Scissors", "Cutting");
        Assert.Equal("Scalpel,Scissors", Names("instruments?type=Cutting"));
    }

    [Fact]
    public void Show_update_and_delete_act_on_the_given_instrument()
    {
        Add("Scalpel", "Cutting");
        int id = Add("Forceps", "Grasping");
        Assert.Equal("Forceps", Get<InstrumentDetail>("instruments/" + id).Name);

        // The update changes the name and price, and the later list expects the instrument to keep
        // its place after Scalpel.
        client.PutAsJsonAsync("instruments/" + id, Item("Forceps No.3", "Grasping", "40")).Wait();
        Assert.Equal("40", Get<InstrumentDetail>("instruments/" + id).Price);
        Assert.Equal("Scalpel,Forceps No.3", Names("instruments"));

        client.DeleteAsync("instruments/" + id).Wait();
        Assert.Equal("Scalpel", Names("instruments"));
    }

    [Fact]
    public void Instrument_missing_a_required_field_is_refused_and_not_saved()
    {
        // An empty Name is expected to fail model validation, so nothing is stored.
        InstrumentDetail item = Item("", "Cutting", "12");
        Assert.Equal(HttpStatusCode.BadRequest, client.PostAsJsonAsync("instruments", item).Result.StatusCode);
        Assert.Equal("", Names("instruments"));
    }

    [Fact]
    public void Registered_user_logs_in_with_the_right_password_only()
    {
        PostUser("users", "secret");
        // Expects the stored password to differ from the plain text sent at registration.
        Assert.NotEqual("secret", new Database1Entities2().Users.Single().Password);
        Assert.Equal("ann@example.com", PostUser("users/login", "secret").Content.ReadAsAsync<User>().Result.Email);
        Assert.Equal(HttpStatusCode.Unauthorized, PostUser("users/login", "wrong").StatusCode);
    }
}
