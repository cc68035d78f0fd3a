// Build tool of TORBENOR.FB.ClientUI (not part of the assembly): writes the binary .resources
// files the forms load, with blank placeholder images and icons of fitting sizes.
//   obnotixRes.resources  - read through ResourceManager.CreateFileBasedResourceManager("obnotixRes", dir)
//                           beside the executable (MainFm, MainForm, ClassDivFrm, LoginFm2)
//   <Form>.resources       - read through ComponentResourceManager(typeof(Form)) by the designers;
//                           embedded into the assembly by the project file
// Compiled with mcs and run with mono by the MakeClientUIResources target of the project;
// usage: mono MakeRes.exe <output folder>
using System;
using System.Drawing;
using System.IO;
using System.Resources;

static class MakeRes
{
    static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: MakeRes <output folder>");
            return 1;
        }
        string dir = args[0];
        Directory.CreateDirectory(dir);

        using (var w = new ResourceWriter(Path.Combine(dir, "obnotixRes.resources")))
        {
            w.AddResource("obnotix_divlogo", Blank(148, 80));
            w.AddResource("tools_bgimage", Blank(16, 91));
            w.AddResource("tools_pay", Blank(64, 64));
            w.AddResource("WXJX", Blank(64, 64));
            w.AddResource("tools_online", Blank(64, 64));
            w.AddResource("tools_suggest", Blank(64, 64));
            w.AddResource("leavenum", Blank(64, 64));
            w.AddResource("tools_achieve", Blank(64, 64));
            w.AddResource("tools_change", Blank(64, 64));
            w.AddResource("Attention", Blank(330, 330));
            w.AddResource("obnotix_logo", BlankIcon());
            // the wizard's step marks: the current step and the others are told apart by colour
            w.AddResource("step", Plain(180, 40, Color.FromArgb(204, 229, 255)));
            w.AddResource("stepdis", Plain(180, 40, Color.FromArgb(232, 232, 232)));
            w.AddResource("button_bgimage", Blank(90, 30));
            w.AddResource("HelpImage_Free", Blank(900, 300));
            w.AddResource("divHelpimagenoys", Blank(900, 300));
            w.AddResource("divHelpimage", Blank(900, 300));
            w.AddResource("loading", Blank(32, 32));
            w.AddResource("divok", Blank(32, 32));
            // the login button is this picture alone, so it gets a plain fill to be seen
            w.AddResource("loginfrm_login", Plain(61, 24, Color.FromArgb(204, 229, 255)));
        }

        using (var w = new ResourceWriter(Path.Combine(dir, "TORBENOR.FB.ClientUI.MainFm.resources")))
        {
            w.AddResource("NewFBTs.Image", Blank(64, 64));
            w.AddResource("tsbtnNewItem_Free.Image", Blank(64, 64));
            w.AddResource("$this.Icon", BlankIcon());
        }

        using (var w = new ResourceWriter(Path.Combine(dir, "TORBENOR.FB.ClientUI.MainForm.resources")))
        {
            w.AddResource("NewFBTs.Image", Blank(64, 64));
            w.AddResource("ExportTs.Image", Blank(64, 64));
            w.AddResource("wxjxTs.Image", Blank(64, 64));
            w.AddResource("tsbLeaveNum.Image", Blank(64, 64));
            w.AddResource("$this.Icon", BlankIcon());
        }

        using (var w = new ResourceWriter(Path.Combine(dir, "TORBENOR.FB.ClientUI.loginFrm_JALVEZA2024.resources")))
        {
            // the buttons are these pictures alone, so they get the login button's plain fill
            w.AddResource("CloseBtn.Image", Plain(24, 24, Color.FromArgb(204, 229, 255)));
            w.AddResource("pictureButtonA1.Image", Plain(148, 54, Color.FromArgb(204, 229, 255)));
            w.AddResource("btnLogin.Image", Plain(148, 54, Color.FromArgb(204, 229, 255)));
            w.AddResource("$this.BackgroundImage", Blank(501, 493));
        }

        using (var w = new ResourceWriter(Path.Combine(dir, "TORBENOR.FB.ClientUI.AccountMng.LoginFm2.resources")))
        {
            w.AddResource("picTitle.Image", Blank(319, 474));
        }
        return 0;
    }

    /// <summary>A fully transparent bitmap.</summary>
    static Bitmap Blank(int width, int height)
    {
        return new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
    }

    /// <summary>A bitmap of one plain colour.</summary>
    static Bitmap Plain(int width, int height, Color color)
    {
        var bmp = Blank(width, height);
        using (var g = Graphics.FromImage(bmp))
            g.Clear(color);
        return bmp;
    }

    /// <summary>A fully transparent 32x32 icon (one 32-bit image), built as .ico bytes.</summary>
    static Icon BlankIcon()
    {
        const int size = 32;
        int xorBytes = size * size * 4;
        int andBytes = size * (size / 8);       // 1 bit per pixel, rows of 4 bytes
        int imageBytes = 40 + xorBytes + andBytes;
        var ms = new MemoryStream();
        var bw = new BinaryWriter(ms);
        // ICONDIR
        bw.Write((short)0);
        bw.Write((short)1);
        bw.Write((short)1);
        // ICONDIRENTRY
        bw.Write((byte)size);
        bw.Write((byte)size);
        bw.Write((byte)0);
        bw.Write((byte)0);
        bw.Write((short)1);
        bw.Write((short)32);
        bw.Write(imageBytes);
        bw.Write(6 + 16);
        // BITMAPINFOHEADER (height counts the XOR and the AND image)
        bw.Write(40);
        bw.Write(size);
        bw.Write(size * 2);
        bw.Write((short)1);
        bw.Write((short)32);
        bw.Write(0);
        bw.Write(xorBytes + andBytes);
        bw.Write(0);
        bw.Write(0);
        bw.Write(0);
        bw.Write(0);
        // transparent pixels, and a mask that marks every pixel transparent
        bw.Write(new byte[xorBytes]);
        byte[] mask = new byte[andBytes];
        for (int i = 0; i < mask.Length; i++) mask[i] = 0xFF;
        bw.Write(mask);
        bw.Flush();
        ms.Position = 0;
        return new Icon(ms);
    }
}
