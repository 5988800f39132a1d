/*
 * For each command-line argument, creates a document library in one new site and prints its
 * template.
 */
using System;
using CommandPattern.ListCreators;
using Microsoft.SharePoint;

var web = new SPWeb();
foreach (var name in args)
{
    new DocumentLibraryCreator(web, name, "Created from the command line").Execute();
    Console.WriteLine(name + ": " + web.Lists.TryGetList(name).BaseTemplate);
}
