/*
 * Test helpers for driving the forms without a user. NewAppDir gives each test a fresh copy of the
 * program's files as its working folder. Get, Set, Call and Box reach private fields and methods
 * by reflection, and Click and DoubleClick raise control events directly. Answering runs code that
 * opens modal dialogs and, from a UI timer, answers them with a caller's handler or presses OK on
 * message boxes, collecting their texts. FileDialogAnswer builds such a handler for file dialogs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    // 画面のテスト用: 起動フォルダーの用意、非公開メンバーの読み書き、ダイアログへの応答
    static class Ui
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        // 実行ファイルの横の設定・様式・データを新しいフォルダーに写し、そこを起動フォルダーにする
        public static string NewAppDir()
        {
            string src = AppDomain.CurrentDomain.BaseDirectory;
            // A GUID name gives each call its own folder, so tests cannot see each other's data.
            string dir = Path.Combine(Path.GetTempPath(), "touitsu-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "data"));
            foreach (string f in new[] { "TouitsuProg.ini", "統一伝票様式.txt" })
                File.Copy(Path.Combine(src, f), Path.Combine(dir, f));
            foreach (string f in Directory.GetFiles(Path.Combine(src, "data")))
                File.Copy(f, Path.Combine(dir, "data", Path.GetFileName(f)));
            // Relative paths used by the program now resolve to this copy.
            Directory.SetCurrentDirectory(dir);
            return dir;
        }

        public static T Get<T>(object o, string name)
        {
            // A Type argument means a static field, read with a null target. The loop climbs base
            // classes because GetField does not return private fields declared on them.
            Type t = o as Type ?? o.GetType();
            for (; t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All);
                if (f != null)
                    return (T)f.GetValue(o is Type ? null : o);
            }
            throw new MissingFieldException(name);
        }

        public static void Set(object o, string name, object value)
        {
            // Unlike Get, only the runtime type's own fields are searched.
            o.GetType().GetField(name, All).SetValue(o, value);
        }

        public static TextBox Box(object o, string name) { return Get<TextBox>(o, name); }

        public static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, All).Invoke(o, args);
        }

        // 表示中のモーダルなフォームに answer で答えながら action を実行する。
        // answer は開いているフォームを受け取り、答えたら true。メッセージボックスは既定で OK を押す。
        public static List<string> Answering(Action action, Func<Form, bool> answer = null)
        {
            var seen = new List<string>();
            // A Windows Forms timer ticks on the UI thread through the message loop, so it fires
            // while action is blocked inside a modal dialog's ShowDialog.
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // A snapshot is needed because setting DialogResult closes the form and changes
                // OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible)
                        continue;
                    // A true from answer skips the default OK handling for that form.
                    if (answer != null && answer(f))
                        continue;
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        seen.Add(MessageText(f));
                        f.DialogResult = DialogResult.OK;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        // メッセージボックスの本文（Mono の MessageBoxForm の文字列フィールド）
        static string MessageText(Form f)
        {
            foreach (FieldInfo fi in f.GetType().GetFields(All))
            {
                // The first non-empty string field that differs from the title is taken as the
                // body. With none, the title is returned.
                if (fi.FieldType == typeof(string) && fi.GetValue(f) is string s && s.Length > 0 && s != f.Text)
                    return s;
            }
            return f.Text;
        }

        // ファイルダイアログ（Mono の CommonDialog+DialogForm）に path を入れて開く・保存を押す
        public static Func<Form, bool> FileDialogAnswer(string path)
        {
            return f =>
            {
                if (f.GetType().Name != "DialogForm")
                    return false;
                var owner = (FileDialog)f.GetType().GetField("owner", All).GetValue(f);
                ((Control)typeof(FileDialog).GetField("fileNameComboBox", All).GetValue(owner)).Text = path;
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", All).Invoke(owner, new object[] { null, EventArgs.Empty });
                return true;
            };
        }

        public static void Click(Control c)
        {
            c.GetType().GetMethod("OnClick", All).Invoke(c, new object[] { EventArgs.Empty });
        }

        public static void DoubleClick(Control c)
        {
            typeof(Control).GetMethod("OnDoubleClick", All).Invoke(c, new object[] { EventArgs.Empty });
        }
    }
}
