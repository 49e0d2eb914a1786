/*
 * Installer step that adds the add-in's deployment manifest to the user's VSTO add-in inclusion
 * list. The entry pairs the manifest's file URI with a fixed RSA public key in XML form.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using System.Configuration.Install;
using Microsoft.VisualStudio.Tools.Office.Runtime.Security;
using System.IO;
using Microsoft.Win32;
using System.Security.Principal;
using System.IO.Compression;

namespace TTOutlookAddin
{
    /// <exclude />
    [RunInstaller(true)]
    public class InclusionListCustomAction : System.Configuration.Install.Installer
    {
        private System.ComponentModel.IContainer components;

        private string publicKey = "<RSAKeyValue><Modulus>z9Ve7WAATg6c+8ViUktXA225Rwtdu2pQnm0sGSNL5GKkXli4UjQBj3U1MZUxtkvScuS5U5UeX+HagKntTlUem0mDJLGyEn7Czi9FcCpk2fN1UAGRrqZir9j7ziWKgiDT8rnijPl3+O56IRZFL5cOkawPuojIzr0uYUqf6YZSuSpu78JvdvUp4LyGHNDaqGbICEKhltQliXfYrrEJb2V3x3bulQ2VFoSnUfFryJ90UMMlZjTdPlhCA1vjaq69H7GfdgJx5+cfQabwAEiLFGPjTrkf14ZEpFvoLYWG14AI5vH9B3Hd+4cPicBnD2t4TjzuvywSAG5sot8WnZjrkFFwoQ==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

        public InclusionListCustomAction()
        {
            InitializeComponent();
        }

        public override void Install(IDictionary stateSaver)

        {
            // The base call comes first; if it throws, no inclusion entry is added.
            base.Install(stateSaver);

            FileInfo fi = new FileInfo(Context.Parameters["assemblypath"]);
            
            AddInSecurityEntry publisher = new AddInSecurityEntry(
                new Uri(String.Format("file:///{0}/TTOutlookAddin.vsto", fi.Directory.FullName.Replace(@"\", "/"))),
                publicKey);

            // Checking first keeps a repeated install from adding a duplicate entry.
            if (!UserInclusionList.Contains(publisher)) 
            {
                UserInclusionList.Add(publisher);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
