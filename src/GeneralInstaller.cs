/*
 * Installs or removes a program folder on disk. copySoftware overwrites the target's top-level
 * files, then wipes and recopies each top-level source subfolder, but keeps a protected-name
 * subfolder that the target already has. Deletion clears read-only flags before removing the tree,
 * and copies are made writable so a later update or removal can replace them. Errors inside the
 * DirectoryInfo delete helper are swallowed; the path-based one lets them through.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace InstallAssistant
{
    public class GeneralInstaller
    {
        private enum Level
        {
            ROOT_DIRECTORY_ONLY = 0,
            ROOT_DIRECTORY_AND_SUBDIRECTORIES = 1
        }
    
        /// <summary>
        /// Top-level folder names kept across updates; HashSet's default comparer is ordinal, so
        /// matching is case-sensitive.
        /// </summary>
        private HashSet<String> nonReplacableDirectories;

        public GeneralInstaller()
        {            
            nonReplacableDirectories = new HashSet<string>();
            nonReplacableDirectories.Add("Users");           
        }


        public int copySoftware(String sourceDirctoryPath, String targetDirctoryPath)
        {
            try
            {
                // CreateDirectory creates the folder if it is missing, so a nonexistent source
                // becomes an empty folder and nothing is copied.
                DirectoryInfo sourceDirctoryInfo = Directory.CreateDirectory(sourceDirctoryPath);
                DirectoryInfo targetDirctoryInfo = Directory.CreateDirectory(targetDirctoryPath);

                // Only top-level subfolders are checked for protection; a protected name deeper
                // down is replaced along with its parent.
                copyDirectoryRoot(sourceDirctoryInfo, targetDirctoryInfo);
                replaceSubDirectories(sourceDirctoryInfo, targetDirctoryInfo);
                
                return 0;
            }
            catch (Exception)
            {                
                return -1;
            }
        }

        public void installLessons(string sourceDirctoryPath, string targetDirctoryPath)
        {
            DirectoryInfo sourceDirctoryInfo = Directory.CreateDirectory(sourceDirctoryPath + "\\Lessons");
            
            // The old Lessons tree is removed first so files absent from the source do not
            // survive. Delete and copy errors are not caught here.
            deleteDirectoryTree(targetDirctoryPath + "\\Lessons");
            DirectoryInfo targetDirctoryInfo = Directory.CreateDirectory(targetDirctoryPath + "\\Lessons");
            
            copyDirectoryTree(sourceDirctoryInfo, targetDirctoryInfo);

        }

        public int deleteSoftware(String targetDirctoryPath)
        {
            try
            {
                deleteDirectoryTree(targetDirctoryPath);
                return 0;
            }
            catch (Exception)
            {                
                return -1;
            }
        }      

        public void deleteDirectoryTree(String targetDirctoryPath)
        {
            // Creating the folder lets GetFiles run on a missing path. Deleting the files
            // first, after making them writable, lets the recursive delete remove read-only
            // content. Errors reach the caller.
            DirectoryInfo targetDirctoryInfo = Directory.CreateDirectory(targetDirctoryPath);
            deleteDirectoryTreeFiles(targetDirctoryInfo);
            Directory.Delete(targetDirctoryPath, true);
        }
        public void deleteDirectoryTree(DirectoryInfo targetDirctoryInfo)
        {
            try
            {
                targetDirctoryInfo.Delete(true);
            }
            catch (Exception)
            {
            }
        }

       private void deleteDirectoryTreeFiles(DirectoryInfo targetDirctoryInfo)
        {
            foreach (FileInfo file in targetDirctoryInfo.GetFiles("*.*", System.IO.SearchOption.AllDirectories))
            {
                file.IsReadOnly = false;
                file.Delete();
            }

        }

        private bool isDirectoryReplacable(DirectoryInfo dirctoryInfo)
        {
            return !nonReplacableDirectories.Contains(dirctoryInfo.Name);
        }

       public void replaceSubDirectories(DirectoryInfo sourceDirctoryInfo, DirectoryInfo targetDirctoryInfo)
        { 
            foreach (DirectoryInfo currentSubDirectoryInfo in sourceDirctoryInfo.GetDirectories())
            {
                // Example: the source has Bin and Users, and the target already has Users. Bin is
                // wiped and recopied, and Users is left alone. If the target lacked Users, it
                // would be copied in.
                if (isDirectoryReplacable(currentSubDirectoryInfo) || (!System.IO.Directory.Exists(targetDirctoryInfo.FullName+"\\"+currentSubDirectoryInfo.Name)))
                {
                    replaceDirectoryTree(currentSubDirectoryInfo, targetDirctoryInfo.CreateSubdirectory(currentSubDirectoryInfo.Name));
                }
             } 
        }

        public void replaceDirectoryTree(DirectoryInfo sourceDirctoryInfo, DirectoryInfo targetDirctoryInfo)
        {       
            // This overload does not clear read-only flags, and any failure is ignored. Create
            // then remakes the folder, and the overwriting copies land over whatever remains.
            deleteDirectoryTree(targetDirctoryInfo);
            targetDirctoryInfo.Create();
            copyDirectoryTree(sourceDirctoryInfo, targetDirctoryInfo);
        }

         public void copyDirectoryRoot(DirectoryInfo sourceDirectoryInfo, DirectoryInfo targetDirectoryInfo)
        {           
            foreach (FileInfo sourceFileInfo in sourceDirectoryInfo.GetFiles("*.*", System.IO.SearchOption.TopDirectoryOnly))
            {
                // The copy carries the source's attributes, so the read-only flag is cleared
                // afterward.
                FileInfo targetCopiedFile=sourceFileInfo.CopyTo(targetDirectoryInfo.FullName + @"\" + sourceFileInfo.Name, true);         
                targetCopiedFile.IsReadOnly=false; 
            }
            
        }

         public void copyDirectoryTree(DirectoryInfo sourceDirectoryInfo, DirectoryInfo targetDirectoryInfo)
         {
             copyDirectoryRoot(sourceDirectoryInfo, targetDirectoryInfo);

             foreach (DirectoryInfo subDir in sourceDirectoryInfo.GetDirectories())
             {
                 copyDirectoryTree(subDir, targetDirectoryInfo.CreateSubdirectory(subDir.Name));                 
             }
         }
       

    }
}
