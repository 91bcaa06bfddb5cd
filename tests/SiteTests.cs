// Drives the running site (make test starts it) over HTTP as a browser does, and prints
// "N passed, N failed" on its last line.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;

class SiteTests
{
    /// <summary>
    /// A single client with one cookie container serves every step, so the session cookie set at
    /// login carries into the later admin pages; paths are relative to the base address.
    /// </summary>
    static readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
        { BaseAddress = new Uri("http://127.0.0.1:8080/") };
    /// <summary>
    /// Tick count makes each run's news text, names and file names unique, so rows and files left
    /// by earlier runs never match the checks.
    /// </summary>
    static readonly string run = DateTime.Now.Ticks.ToString();
    /// <summary>
    /// Post, Delete and the checks all read the last response from these two, so every step depends
    /// on the one before it.
    /// </summary>
    static string page, url;
    static int passed, failed;

    static void Get(string path) { Read(http.GetAsync(path).Result); }

    static void Read(HttpResponseMessage response)
    {
        // AbsolutePath of the final request, after any redirect the handler followed, so being
        // sent to the login page shows up as "/Login.aspx".
        url = response.RequestMessage.RequestUri.AbsolutePath;
        // The status code leads the body, as in "200 <html...", which the StartsWith("200 ")
        // checks rely on.
        page = (int)response.StatusCode + " " + response.Content.ReadAsStringAsync().Result;
    }

    // Posts the last page back: its hidden fields, __EVENTTARGET, the fields given by the ends of
    // their names with their values, and a file for FileUpload1.
    static void Post(string target, string[] fields, string fileName = null, byte[] file = null)
    {
        var values = new Dictionary<string, string>();
        // Collects the ASP.NET hidden fields whose names begin with two underscores; the pattern
        // needs the name, id and value attributes in that order.
        foreach (Match m in Regex.Matches(page, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
            values[m.Groups[1].Value] = m.Groups[2].Value;
        values["__EVENTTARGET"] = target;
        // Fields come in pairs: an end of a control name, then its value; the regex needs a "$"
        // before the end, as in a name ending "$txtnews". A button's pair, such as "btnlogin",
        // "Login", is how the form reports which button was clicked while __EVENTTARGET stays
        // empty.
        for (int i = 0; i < fields.Length; i += 2)
            values[Regex.Match(page, "name=\"([^\"]*\\$" + fields[i] + ")\"").Groups[1].Value] = fields[i + 1];
        var form = new MultipartFormDataContent();
        foreach (var v in values) form.Add(new StringContent(v.Value), v.Key);
        if (file != null)
            form.Add(new ByteArrayContent(file), Regex.Match(page, "name=\"([^\"]*\\$FileUpload1)\"").Groups[1].Value, fileName);
        // The leading slash is trimmed so the path is joined to the base address.
        Read(http.PostAsync(url.TrimStart('/'), form).Result);
    }

    static void Delete(string text)
    {
        // Takes the target of the first __doPostBack call after the text, quoted either as ' or as
        // &#39;, which is the delete link of that row; with no match the target is empty.
        Post(Regex.Match(page, Regex.Escape(text) + "[\\s\\S]*?__doPostBack\\((?:'|&#39;)([^'&]*)").Groups[1].Value, new string[0]);
    }

    static bool NewestFirst(string newer, string older)
    {
        // Both texts must be present: if older is missing its index is -1, and no index of newer
        // is below that.
        return page.IndexOf(newer) >= 0 && page.IndexOf(newer) < page.IndexOf(older);
    }

    // A photo-sized PNG (over 100 KB) of noise, made here.
    static byte[] Png()
    {
        // 200 × 200 random pixels are 40,000 × 3 = 120,000 bytes of colour that barely compress,
        // which keeps the PNG over 100 KB.
        var random = new Random();
        using (var bitmap = new Bitmap(200, 200))
        using (var stream = new MemoryStream())
        {
            for (int x = 0; x < 200; x++)
                for (int y = 0; y < 200; y++)
                    bitmap.SetPixel(x, y, Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
            bitmap.Save(stream, ImageFormat.Png);
            return stream.ToArray();
        }
    }

    // Whether the site still serves these bytes at path.
    static bool Kept(string path, byte[] bytes) { return http.GetByteArrayAsync(path).Result.SequenceEqual(bytes); }

    static void Check(string name, bool ok)
    {
        if (ok) passed++; else failed++;
        // A failure prints the URL and the whole page to show what the site answered.
        Console.WriteLine((ok ? "ok   " : "FAIL ") + name + (ok ? "" : "\n" + url + "\n" + page));
    }

    static int Main()
    {
        // Without a session the admin page should redirect, so the two posts that follow are made
        // on the login page.
        Get("default2.aspx");
        bool gated = url.EndsWith("/Login.aspx");
        Post("", new[] { "txtusername", "admin", "txtpassword", "wrong", "btnlogin", "Login" });
        bool refused = page.Contains(">Wrong User Name or Password!!<");
        Post("", new[] { "txtusername", "admin", "txtpassword", "admin", "btnlogin", "Login" });
        Check("login: an admin page needs it, a wrong password is refused, the right one lets in",
            gated && refused && url.EndsWith("/default2.aspx"));

        string older = "older news " + run, newer = "newer news " + run;
        Get("Add_News.aspx");
        Post("", new[] { "txtnews", older, "btnews", "Save" });
        Post("", new[] { "txtnews", newer, "btnews", "Save" });
        bool listed = NewestFirst(newer, older);
        Get("Default.aspx");
        listed &= NewestFirst(newer, older);
        Get("Add_News.aspx");
        // Kept so that the second Delete posts the stale page again with the same target, aimed at
        // a row that is already gone.
        string before = page;
        Delete(newer);
        Check("news: added, listed newest first on Add_News and Default, deleted",
            listed && page.Contains(">Record Delete Successfully..<") && !page.Contains(newer) && page.Contains(older));
        page = before;
        Delete(newer);
        Check("news: deleting it again shows the message", page.StartsWith("200 ") && page.Contains(">Record Not Delete!!<"));

        string image = "gallery" + run + ".png";
        byte[] first = Png();
        Get("Gallary_Images.aspx");
        Post("", new[] { "btnupload", "Upload" }, image, first);
        bool saved = page.Contains(">Record Save Succesfully<") && http.GetAsync("Images/Gallary_Img/" + image).Result.IsSuccessStatusCode;
        Get("Default.aspx");
        Check("gallery: a PNG is saved and shown on Default", saved && page.Contains("src=\"Images/Gallary_Img/" + image + "\""));
        Get("Gallary_Images.aspx");
        // Fresh noise under the same name; Kept then checks that the first bytes are still served.
        Post("", new[] { "btnupload", "Upload" }, image, Png());
        Check("gallery: another image under the same name keeps the first", page.Contains(">Record Save Succesfully<") && Kept("Images/Gallary_Img/" + image, first));
        Get("Gallary_Images.aspx");
        Post("", new[] { "btnupload", "Upload" }, "text" + run + ".png", Encoding.ASCII.GetBytes("not an image"));
        Check("gallery: a text file named .png answers Not", page.Contains(">Not<"));

        string name = "student " + run, photo = "student" + run + ".png";
        string[] student = { "txtname", name, "txtqualification", "B.Sc", "txtcompanyname", "Acme", "txtpost", "Tester",
            "DDLyear", "2025", "DDLCourse", "MCA", "btnsubmit", "Save" };
        Get("default2.aspx");
        first = Png();
        Post("", student, photo, first);
        // The row's cells must come in this order: name, qualification, company, post, batch,
        // course, then the photo.
        string row = name + "</td><td>B.Sc</td><td>Acme</td><td>Tester</td><td>2025</td><td>MCA</td><td><img src=\"Images/Student/" + photo + "\"";
        saved = page.Contains(">Record Save Succesfully<") && page.Contains(row);
        Get("Student_Details.aspx");
        saved &= page.Contains(row);
        Get("default2.aspx");
        Delete(name);
        Check("students: added with a photo, listed on default2 and Student_Details, deleted",
            saved && page.Contains(">Record Deleted Successfully<") && !page.Contains(name));
        // Posts on the page left by the delete, adding the student again so its photo can be
        // checked, and then deletes the row.
        Post("", student, photo, Png());
        saved = page.Contains(">Record Save Succesfully<");
        Delete(name);
        Check("students: another photo under the same name keeps the first", saved && Kept("Images/Student/" + photo, first));
        Post("", student, "text" + run + ".png", Encoding.ASCII.GetBytes("not an image"));
        // name + "<" matches the name only as cell text, not as a quoted value inside a text box.
        Check("students: a photo that is no image answers Not", page.Contains(">Not<") && !page.Contains(name + "<"));
        Post("", new[] { "txtname", name, "btncancel", "Cancel" });
        Check("students: Cancel empties the text boxes", page.StartsWith("200 ") && !page.Contains(name));

        Get("LogOut.aspx");
        bool loggedOut = url.EndsWith("/Login.aspx");
        Get("Add_News.aspx");
        Check("log out: afterwards an admin page lands on Login", loggedOut && url.EndsWith("/Login.aspx"));

        Get("About.aspx");
        Check("about: answers", page.StartsWith("200 ") && page.Contains("<h2>About</h2>"));

        Console.WriteLine(passed + " passed, " + failed + " failed");
        // The exit code is nonzero when any check failed.
        return failed == 0 ? 0 : 1;
    }
}
