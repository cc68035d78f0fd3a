/*
 * Defines the plain data shapes for students, per-subject scores, score bands, per-class
 * summaries, student history and class-division settings; the file has no logic beyond one
 * constructor. Every type except ClassDivConfig is marked [Serializable], so formatter-based
 * serialization stores their fields by name. Arrays and the list start as null unless a caller
 * assigns them.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;
using SG.IO ;



namespace TORBENOR.FB.Engine
{
    #region Old Version Definition

    /// <summary>
    /// Array members Subjects, OthSubjects and OthColsn stay null until assigned, so readers must
    /// check before indexing. ID, ClassIndex and TotalOrder start at 0.
    /// </summary>
    [Serializable]
    public class Student
    {
        public int ID = 0;
        public string Name;
        public string Sex;
        public int ClassIndex = 0;
        public double TotalScore = 0D;
        public double AvgScore = 0D;
        public StuSubjectScore[] Subjects;
        public StuSubjectScore[] OthSubjects;
        public OthCols[] OthColsn;
        public bool Flag;
        public string SamePYCol;
        public int TotalOrder = 0;
        public Student()
        {
            this.Flag = false;
        }
    }
    /// <summary>
    /// Extra columns keep their values as strings with no typing, so any numeric use needs parsing.
    /// </summary>
    [Serializable]
    public struct OthCols
    {
        public int ID;
        public string ColName;
        public string ColValue;
    }
    /// <summary>
    /// A score band from StartS to EndS holding three counts, with SPC giving the same three counts
    /// per class.
    /// </summary>
    [Serializable]
    public struct ScoreParts
    {
        public double StartS;
        public double EndS;
        public int FNum;
        public int MNum;
        public int ANum;
        public ScorePartClass[] SPC;
    }
    [Serializable]
    public struct ScorePartClass 
    {
        public int FNum;
        public int MNum;
        public int ANum;
    }
    /// <summary>
    /// Same band and counts as ScoreParts but without the per-class breakdown.
    /// </summary>
    [Serializable]
    public struct ScorePart
    {
        public double StartS;
        public double EndS;
        public int FNum;
        public int MNum;
        public int ANum;
    }


    /// <summary>
    /// Although a struct, most members are reference types, so copying a ClassScore shares the same
    /// Students list, arrays and Hashtable.
    /// </summary>
    [Serializable]
    public struct ClassScore
    {
        public int ID;
        public SubjectScore[] Subjects;
        public SubjectScore[] OthSubjects;
        public SubjectScore[] OthSubjectsNum;
        public List<Student> Students;
        public double AvgSc;
        public double TotalSc;
        public double TotalSubjectBP;
        public double AvgScBP;
        public int MNum;
        public int FNum;
        public int ALLNum;
        public double OthAvgSc;
        public double OthTotalSc;
        public double OthTotalSubjectBP;
        public double OthAvgScBP;
        public ClassOrdNums[]FirstOrds;
        public ClassOrdNums[] LastOrds;

        public Hashtable htClass; 

    }
    [Serializable]
    public struct StuSubjectScore
    {
        public int ID;
        public string SubjectName;
        public double ScNum;
    }

    [Serializable]
    public struct SubjectScore
    {
        public int ID;
        public string SubjectName;
        public double AvgSc;
        public double TotalSc;
        public double BP;
    }

    [Serializable]
    public struct ClassOrdNums
    {
        public int Id;
        public int Num;
        public string Title;
    }



    #endregion    
   
    /// <summary>
    /// _student holds a reference to a Student, so later edits to that Student object also show
    /// through this entry.
    /// </summary>
    [Serializable]
    public struct HisStudent
    {
        public Student _student;
        public bool IsAutoChanged;
        public DateTime ChangeDate;
    }


    [Serializable]
    public struct BPPosition
    {
        public int m;
        public int n;
        public double value;
        public double AvgValue;
        /// <summary>
        /// Defaults to false in a default-initialized struct, marking entries whose values were
        /// never set.
        /// </summary>
        public bool IsSet;
    }



    /// <summary>
    /// Unlike the types above, this class is not marked [Serializable]. beginClass defaults to 1,
    /// the name fields to null and the scores to 0.
    /// </summary>
    public class ClassDivConfig
    {
        /// <summary>
        /// 数据的目录
        /// </summary>
        public string dataPath
        {
            get;
            set;
        }
        public double MaxGradeScore = 0.0D;
        public double MinGradeScore = 0.0D;
        public int beginClass = 1;
        public string SUBJECTNAME = null;

        public string OTHSUBJECTNAME = null;

        public string OTHCOL = null;

        public double Sparts = 0;
    }
}
