/*
 * Runs the whole flow against one SQLite file named on the command line. It builds the schema from
 * cysalinDecide.sql and inserts two decisions for application 1 in 2026. It then prints the next
 * decision and application numbers, maps one decision to its DTO, deletes decision 2 through
 * tsbDecideService and lists the rows that are left.
 */
using System;
using System.IO;
using AutoMapper;
using Microsoft.Data.Sqlite;
using MyLibrary;
using prireFen.Biz;
using prireFen.Domain;
using prireFen.Domain.DTOs;
using prireFen.Interface.AutoMapperProfile;
using prireFen.Repository;
using prireFen.Repository.Service;

namespace prireFen.Example
{
    /// <summary>
    /// Plays the front end: dotnet run --project example -- &lt;database file&gt;
    /// </summary>
    public class Program
    {
        public static void Main(String[] args)
        {
            const String tmpProviderName = "Microsoft.Data.Sqlite";
            // Set before prireFenBase01 runs, because getMaxDecideNo takes no connection string;
            // the tests set this field the same way before they call it.
            DataBaseExt.ConnectionString = "Data Source=" + args[0];
            using (SqliteConnection tmpConnection = new SqliteConnection(DataBaseExt.ConnectionString))
            {
                tmpConnection.Open();
                new SqliteCommand(File.ReadAllText(AppContext.BaseDirectory + "cysalinDecide.sql"), tmpConnection).ExecuteNonQuery();
            }
            // Kept in a variable so that the same object can be mapped to its DTO further down.
            cysalinDecide tmpDecision = new cysalinDecide { cysalinYear = 2026, cysalinApplyNo = 1, cysalinDecideNo = 1, cysalinMoney = 50000 };
            using (cysalinDecideRepository tmpRepository = new cysalinDecideRepository(DataBaseExt.ConnectionString, tmpProviderName))
            {
                tmpRepository.Insert(tmpDecision);
                tmpRepository.Insert(new cysalinDecide { cysalinYear = 2026, cysalinApplyNo = 1, cysalinDecideNo = 2, cysalinMoney = 20000 });
            }
            prireFenBase01 tmpBase = new prireFenBase01();
            // On a fresh file, decisions 1 and 2 exist, so this prints 3; the year's only
            // application is 1, so getSystemNo prints 2.
            Console.WriteLine("getMaxDecideNo(2026, 1) = " + tmpBase.getMaxDecideNo(2026, 1));
            Console.WriteLine("getSystemNo(2026) = " + tmpBase.getSystemNo(2026, DataBaseExt.ConnectionString));

            cysalinDecideDTO tmpDTO = new MapperConfiguration(cfg => cfg.AddProfile<cysalinDecideProfile>()).CreateMapper().Map<cysalinDecideDTO>(tmpDecision);
            Console.WriteLine("DTO: " + tmpDTO.cysalinYear + "/" + tmpDTO.cysalinApplyNo + "/" + tmpDTO.cysalinDecideNo + " money " + tmpDTO.cysalinMoney);

            // Arguments are apply number 1, year 2026, decision number 2, so only the 20000 row is
            // deleted and 1 is printed.
            Console.WriteLine("deleted " + new tsbDecideService(DataBaseExt.ConnectionString, tmpProviderName).DeleteDataByKeys(1, 2026, 2));
            // Null keys select every row, so only the 50000 decision is listed.
            using (cysalinDecideRepository tmpRepository = new cysalinDecideRepository(DataBaseExt.ConnectionString, tmpProviderName))
                foreach (cysalinDecide tmpRow in tmpRepository.Select(null))
                    Console.WriteLine("left: " + tmpRow.cysalinYear + "/" + tmpRow.cysalinApplyNo + "/" + tmpRow.cysalinDecideNo + " money " + tmpRow.cysalinMoney);
        }
    }
}
