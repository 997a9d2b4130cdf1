/*
 * Drives the shared engine through each request a panel makes: login, scan login, password
 * recovery and change, remembered password, update, help and manual code. Each test first calls
 * Engine.Prepare, which rewrites the accounts file, deletes the release and remembered-password
 * files and drains unread answers, so no test depends on another. Answers are read in order
 * through Engine.Next, which fails on a different message id or after ten seconds of silence.
 */
using System;
using System.Drawing;
using System.IO;
using DradeLor;
using EasyBilling.Bean;
using Xunit;
using ZXing;

namespace EasyBilling.Tests
{
    /// <summary>
    /// Each test sends what a panel sends (its bean, JSON.stringify, EBEvent.raiseEvent, or the
    /// CommonFunc call it makes) and reads the answer as the panel's DispMsg does.
    /// </summary>
    [Collection("engine")]
    public class PanelRequestTests
    {
        // MainWindow.APP_VERSION
        private const string AppVersion = "1.0.1";

        /// <summary>
        /// Hashes the password as the panel does and asserts the answer's id, so callers pass
        /// UCMSG_USERLOGIN_RESP to expect success and another id to expect refusal.
        /// </summary>
        private static Tuple<uint, string> Login(string user, string password, uint expected)
        {
            Engine.Raise((uint)UCMsg.USER_LOGIN, new userloginrequest { msg = (uint)UCMsg.USER_LOGIN, username = user, pwd = Engine.Md5(password) });
            return Engine.Next(expected);
        }

        [Fact]
        public void AccountLogin()
        {
            Engine.Prepare("tester", "right-pwd");

            userloginreponse user = JSON.parse<userloginreponse>(Login("tester", "right-pwd", (uint)BWMsg.UCMSG_USERLOGIN_RESP).Item2);
            Assert.Equal("tester", user.username);
            Assert.Equal("2030.01.01", user.validdate);

            // A wrong password is refused with non-empty text on the common HTTP id, not a login
            // response.
            Assert.NotEmpty(Login("tester", "wrong-pwd", (uint)BWMsg.UCMSG_COMMHTTP_RESP).Item2);
        }

        [Fact]
        public void ScanLogin()
        {
            Engine.Prepare("tester", "right-pwd");

            CommonFunc.getQRcode();
            // The start answer carries the URL to encode, the image file name and the session id
            // that later polls use.
            downfilerequest qr = JSON.parse<downfilerequest>(Engine.Next((uint)BWMsg.UCMSG_QRCODE_START_RESP).Item2);
            CommonFunc.GenerateQRcode(qr.url, qr.filename);
            // Decoding the written image with ZXing must give the URL back, which checks the whole
            // encode-and-draw path.
            using (Bitmap image = new Bitmap(qr.filename))
                Assert.Equal(qr.url, new BarcodeReader().Decode(image).Text);

            userStaturequest poll = new userStaturequest { msg = (uint)UCMsg.USER_STATUS_REQ, sessionId = qr.sessionId };
            Engine.Raise(poll.msg, poll);
            // Before the session is confirmed, the poll answers busy with a code other than 3.
            Assert.NotEqual(3u, JSON.parse<userStatubeanResp>(Engine.Next((uint)BWMsg.UCMSG_USERBUSY_RESP).Item2).code);

            // Confirming the session through the DLL entry, as a phone would, makes the next poll
            // answer with that user's login.
            Assert.Equal(0, Engine.dconfirmQRSession(qr.sessionId, "tester"));
            Engine.Raise(poll.msg, poll);
            Assert.Equal("tester", JSON.parse<userloginreponse>(Engine.Next((uint)BWMsg.UCMSG_USERSTATUS_RESP).Item2).username);
        }

        [Fact]
        public void PasswordRecovery()
        {
            Engine.Prepare("tester", "old-pwd");
            // One bean is reused for all three steps, with type selecting the step, so the order
            // of the field changes below matters.
            findpwdbean step = new findpwdbean { msg = (uint)BWMsg.BM_FORGET_PWD, type = 1, username = "nobody", pwd = "", sessionId = "" };
            Engine.Raise(step.msg, step);
            // An unknown user is refused on the GETQRCODE id, echoing type 1 with error text.
            findpwdreponse refused = JSON.parse<findpwdreponse>(Engine.Next((uint)BWMsg.BW_FORGET_PWD_GETQRCODE).Item2);
            Assert.Equal(1u, refused.type);
            Assert.NotEmpty(refused.strerror);

            step.username = "tester";
            Engine.Raise(step.msg, step);
            // A known user gets a BM_FORGET_PWD answer with msg 1 and the session id the second
            // step polls.
            downfilerequest qr = JSON.parse<downfilerequest>(Engine.Next((uint)BWMsg.BM_FORGET_PWD).Item2);
            Assert.Equal(1u, qr.msg);

            step.type = 2;
            step.sessionId = qr.sessionId;
            Engine.Raise(step.msg, step);
            // Polling before confirmation gives return code 2 on the GETQRCODE id; after
            // dconfirmQRSession the same poll answers BM_FORGET_PWD with msg 2.
            Assert.Equal(2u, JSON.parse<findpwdreponse>(Engine.Next((uint)BWMsg.BW_FORGET_PWD_GETQRCODE).Item2).returncode);
            Assert.Equal(0, Engine.dconfirmQRSession(qr.sessionId, "tester"));
            Engine.Raise(step.msg, step);
            Assert.Equal(2u, JSON.parse<downfilerequest>(Engine.Next((uint)BWMsg.BM_FORGET_PWD).Item2).msg);

            step.type = 3;
            // The last step sends the new password hashed with an empty session id, and the login
            // that follows proves the new password took effect.
            step.pwd = Engine.Md5("new-pwd");
            step.sessionId = "";
            Engine.Raise(step.msg, step);
            Assert.Equal(3u, JSON.parse<downfilerequest>(Engine.Next((uint)BWMsg.BM_FORGET_PWD).Item2).msg);
            Login("tester", "new-pwd", (uint)BWMsg.UCMSG_USERLOGIN_RESP);
        }

        [Fact]
        public void PasswordChange()
        {
            Engine.Prepare("tester", "old-pwd");
            pwdmodifyrequest change = new pwdmodifyrequest { msg = (uint)BWMsg.BM_CHANGEPWD, username = "tester", oldpwd = Engine.Md5("wrong-pwd"), newpwd = Engine.Md5("new-pwd") };
            Engine.Raise(change.msg, change);
            // A wrong old password is refused with non-empty text, and the account keeps its
            // password, so the retry below succeeds.
            Assert.NotEmpty(Engine.Next((uint)BWMsg.ES_CHANGEPWD_ERROR).Item2);

            change.oldpwd = Engine.Md5("old-pwd");
            Engine.Raise(change.msg, change);
            Engine.Next((uint)BWMsg.ES_CHANGEPWD_DONE);
            Login("tester", "new-pwd", (uint)BWMsg.UCMSG_USERLOGIN_RESP);
        }

        [Fact]
        public void RememberedPassword()
        {
            Engine.Prepare("tester", "right-pwd");
            // The password goes in as plain text, not hashed, and comes back unchanged; the first
            // answer after both raises must be the DBPWD response.
            Engine.Raise((uint)UCMsg.REMEMBER_USERPWD, new rememberpwd { msg = (uint)UCMsg.REMEMBER_USERPWD, username = "tester", pwd = "right-pwd" });
            Engine.Raise((uint)UCMsg.READ_DBPWD, new readdbpwd { msg = (uint)UCMsg.READ_DBPWD, isexist = false });

            readdbpwd saved = JSON.parse<readdbpwd>(Engine.Next((uint)BWMsg.UCMSG_DBPWD_RESP).Item2);
            Assert.True(saved.isexist);
            Assert.Equal("tester", saved.username);
            Assert.Equal("right-pwd", saved.pwd);
        }

        [Fact]
        public void UpdateCheck()
        {
            Engine.Prepare("tester", "right-pwd");
            string package = Path.GetFullPath("package-1.0.2.zip");
            File.WriteAllText(package, "the new release");
            // release.txt lists the version, the download URL, the file name and a fourth value on
            // separate lines, with the URL pointing at the local package.
            File.WriteAllText("release.txt", "1.0.2\nfile://" + package + "\nSETUP.zip\n15\n");
            string target = Path.GetFullPath(Path.Combine("BWDownload", "SETUP.zip"));
            File.Delete(target);

            Engine.Raise((uint)BWMsg.UCMSG_UPDATE_REQ, new userrelativebean { msg = (uint)BWMsg.UCMSG_UPDATE_REQ, username = "", currversion = AppVersion });
            relativereponse release = JSON.parse<relativereponse>(Engine.Next((uint)BWMsg.UCMSG_UPDATE_RESP).Item2);
            Assert.Equal("1.0.2", release.latestversion);
            Assert.True(CommonFunc.IsVersionHigher(AppVersion, release.latestversion));

            Engine.Raise((uint)UCMsg.APP_DOWNLOAD, new downfilerequest { msg = (uint)UCMsg.APP_DOWNLOAD, url = release.downurl, filename = target });
            // No answer is read for the download; instead the loop polls up to 100 times at 100
            // ms, about ten seconds, until the file holds the package text.
            for (int i = 0; i < 100 && !(File.Exists(target) && File.ReadAllText(target) == "the new release"); i++)
                System.Threading.Thread.Sleep(100);
            Assert.Equal("the new release", File.ReadAllText(target));
        }

        [Fact]
        public void Help()
        {
            // The shipped help file is opened without a message; only the missing one answers ShowMsg.
            Engine.Prepare("tester", "right-pwd");
            Engine.Raise((uint)UCMsg.FILE_OPENDEAL, new shellopen { msg = (uint)UCMsg.FILE_OPENDEAL, path = "帮助文档.chm" });
            Engine.Raise((uint)UCMsg.FILE_OPENDEAL, new shellopen { msg = (uint)UCMsg.FILE_OPENDEAL, path = "没有的文档.chm" });
            Assert.Contains("没有的文档.chm", Engine.Next((uint)BWMsg.BW_DISP_NOTICERRORMSG).Item2);
        }

        [Fact]
        public void ManualQRCodeNumber()
        {
            Engine.Prepare("tester", "right-pwd");
            Engine.Raise((uint)MessageCode.InputCode, new inputcode { msg = (uint)MessageCode.InputCode, code = "0123456789" });
            // The answer's payload is the typed code itself, not a JSON bean.
            Assert.Equal("0123456789", Engine.Next((uint)BWMsg.UCMSG_BILLSCAN_RESP).Item2);
        }
    }
}
