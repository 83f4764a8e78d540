using System;
using System.IO;
using System.Net;

namespace nosyBookmarks
{
    public static class nosyBookmarks
    {
        // Check if a bookmark file exists at the requested location.
        public static bool BookmarkFileExists(string sourcePath)
        {
            if (File.Exists(sourcePath))
            {
                return true;
            }

            return false;
        }

        // Create a new bookmark file.
        public static void CreateBookmarkFile(string destPath)
        {
            string newBookmarks = "";
            // Line Feed
            char LF = '\n';

            newBookmarks += "<!--Ver.01-->" + LF;
            newBookmarks += "<!DOCTYPE Bookmark-file-1>" + LF;
            newBookmarks += "<!-- This is an automatically generated file." + LF;
            newBookmarks += "It will be read and overwritten." + LF;
            newBookmarks += "Do Not Edit! -->" + LF;
            newBookmarks += "<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; charset=UTF-8\">" + LF;
            newBookmarks += "<TITLE>Bookmarks</TITLE>" + LF;
            newBookmarks += "<H1>Bookmarks</H1>" + LF;
            newBookmarks += "<DL><p>" + LF;
            newBookmarks += "</DL><p>" + LF;

            SaveBookmarks(newBookmarks, destPath);
        }

        // Load the bookmark file.
        private static string GetBookmarks(string sourcePath)
        {
            // Read the file into a new string.
            string bookmarks = "";

            try
            {
                if (File.Exists(sourcePath))
                {
                    using (StreamReader readBkmkFile = File.OpenText(sourcePath))
                    {
                        bookmarks = readBkmkFile.ReadToEnd();
                    }
                }
            }
            catch (Exception e)
            {
                throw new Exception("An exception occurred reading the bookmark file '" + sourcePath + "'.", e);
            }

            return bookmarks;
        }

        // Add a new bookmark to the bookmark file.
        public static void AddBookmark(string title, string url, string sourcePath, string destPath)
        {
            // Get existing bookmarks.
            string existingBookmarks = GetBookmarks(sourcePath);
            title = WebUtility.HtmlEncode(title);
            url = WebUtility.HtmlEncode(url);

            // Check if the bookmark already exists in the file.
            if (!(existingBookmarks.Contains(title) & existingBookmarks.Contains(url)))
            {
                // Create a new bookmark.
                string newBookmark = "    <DT><A HREF=\"" + url + "\" ADD_DATE=\"1142883014\" LAST_VISIT=\"1142883014\" LAST_MODIFIED=\"1142883014\" LAST_CHARSET=\"UTF-8\">" + title + "</A>";

                // Add new bookmark into string.  Break string into top and tail.
                string topBkmkFile = existingBookmarks.Substring(0, (existingBookmarks.Length - 9));
                string tailBkmkFile = existingBookmarks.Substring((existingBookmarks.Length - 10));
                string newBookmarks = topBkmkFile + newBookmark + tailBkmkFile;

                // Save new file.
                SaveBookmarks(newBookmarks, destPath);
            }
        }

        // Save the new bookmark file.
        private static void SaveBookmarks(string newBookmarks, string destPath)
        {
            // If destination bookmark file exists back it up first.
            try
            {
                if (File.Exists(destPath))
                {
                    File.Copy(destPath, destPath + "_BAK", true);
                }
            }
            catch (Exception e)
            {
                throw new Exception("An error occurred making a backup copy of the bookmark file. Bookmark file will not be modified.", e);
            }

            // Save new string to bookmark file.
            try
            {
                using (StreamWriter writeBkmkFile = File.CreateText(destPath))
                {
                    writeBkmkFile.Write(newBookmarks);
                }
            }
            catch (Exception e)
            {
                try
                {
                    File.Copy(destPath + "_BAK", destPath, true);
                }
                catch (Exception e2)
                {
                    throw new Exception("An error occurred writing the new bookmark file but it was not possible to rollback to the backup verison.", e2);
                }

                throw new Exception("An error occurred writing the new bookmark file '" + destPath + "'. Changes to the bookmark file have been rolled back.", e);
            }

            // Delete backup bookmark file.
            if (File.Exists(destPath + "_BAK"))
            {
                File.Delete(destPath + "_BAK");
            }
        }
    }
}
