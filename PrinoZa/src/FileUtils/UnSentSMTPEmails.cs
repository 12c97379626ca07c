/*
 * Keeps mails that could not be sent as a JSON list in a file in the program's local folder, and
 * later tries to send them again. Every public call reads the whole list from the file. Calls that
 * change the list write the whole list back, so no list stays in memory between calls.
 * SendUnsentEmails runs the retry on a BackgroundWorker and reports each mail's outcome. It then
 * rewrites the file with only the mails that failed again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Newtonsoft.Json;
using PrinoZa.SMTPEmail;

namespace PrinoZa.FileUtils
{
    /// <summary>
    /// Mails that could not be sent, kept in UnsentEmails.json in the program's local folder until
    /// SendUnsentEmails sends them.
    /// </summary>
    public class UnSentSMTPEmails
    {
        /// <summary>
        /// One stored mail. JsonConvert writes and reads these property names, so renaming one
        /// leaves mails already in the file without that value when they are read back.
        /// </summary>
        public class UnsentEmail
        {
            public string Subject { get; set; }
            public string Body { get; set; }
            public List<FileAndMD5Hash> Attachments { get; set; }
            public List<string> Recipients { get; set; }
        }

        private static string StoreFileName
        {
            get { return Path.Combine(LocalAppFiles.GetLocation(), "UnsentEmails.json"); }
        }

        private static List<UnsentEmail> Load()
        {
            if (!File.Exists(StoreFileName))
            {
                return new List<UnsentEmail>();
            }
            // A file holding the JSON literal null deserializes to null, so the fallback keeps
            // every caller from getting a null list.
            return JsonConvert.DeserializeObject<List<UnsentEmail>>(File.ReadAllText(StoreFileName)) ?? new List<UnsentEmail>();
        }

        private static void Save(List<UnsentEmail> emails)
        {
            // Creates the folder first, because WriteAllText fails when the folder is missing; the
            // call does nothing if the folder already exists.
            Directory.CreateDirectory(LocalAppFiles.GetLocation());
            File.WriteAllText(StoreFileName, JsonConvert.SerializeObject(emails));
        }

        public int GetNumberofUnsentEmails()
        {
            return Load().Count;
        }

        /// <summary>
        /// The program keeps no API updates to send later, so there are none.
        /// </summary>
        public int GetNumberofNonActionedAPIUpdates()
        {
            return 0;
        }

        public void AddToServiceUnsentEmails(string subject, string body, List<FileAndMD5Hash> attachments, List<string> recipients)
        {
            List<UnsentEmail> emails = Load();
            emails.Add(new UnsentEmail { Subject = subject, Body = body, Attachments = attachments, Recipients = recipients });
            Save(emails);
        }

        /// <summary>
        /// Sends the kept mails on a worker thread. Each outcome is reported as progress with a
        /// (subject, text) pair; the mails that fail stay kept.
        /// </summary>
        public void SendUnsentEmails(ProgressChangedEventHandler progressHandler, RunWorkerCompletedEventHandler completedHandler, string passcode)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.WorkerReportsProgress = true;
            worker.ProgressChanged += progressHandler;
            worker.RunWorkerCompleted += completedHandler;
            worker.DoWork += (sender, e) =>
            {
                List<UnsentEmail> emails = Load();
                List<UnsentEmail> unsent = new List<UnsentEmail>();
                for (int i = 0; i < emails.Count; i++)
                {
                    UnsentEmail email = emails[i];
                    string outcome = "Sent";
                    try
                    {
                        new GALNOZOMailMessage(email.Recipients, email.Subject, email.Body, email.Attachments, passcode).SendToServiceEmail();
                    }
                    catch (Exception ex)
                    {
                        outcome = "Not sent: " + ex.Message;
                        unsent.Add(email);
                    }
                    // Progress after this mail as a whole percentage: with 3 mails, the second one
                    // reports 2 * 100 / 3 = 66. The division is never by zero, since the loop only
                    // runs when there is at least one mail.
                    worker.ReportProgress((i + 1) * 100 / emails.Count, new List<string> { email.Subject, outcome });
                }
                // The file ends up holding just the mails that failed this time; when every mail
                // is sent, it holds an empty list.
                Save(unsent);
            };
            worker.RunWorkerAsync();
        }
    }
}
