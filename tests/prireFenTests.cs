/*
 * Checks the decision repository, tsbDecideService, prireFenBase01's numbering and the AutoMapper
 * profile against SQLite files. Each test builds its own temporary databases through NewDatabase,
 * which runs the schema script and inserts the given decisions. Decision fills every property so
 * that AssertAllKept, which compares property by property, catches any value lost in a round trip.
 * Keys renders the selected rows as year/apply/decide, so both the content and the order can be
 * compared as one string.
 */
using System;
using System.IO;
using System.Linq;
using AutoMapper;
using Microsoft.Data.Sqlite;
using MyLibrary;
using prireFen.Biz;
using prireFen.Domain;
using prireFen.Domain.DTOs;
using prireFen.Interface.AutoMapperProfile;
using prireFen.Repository;
using prireFen.Repository.Service;
using Xunit;

namespace prireFen.Tests
{
    public class prireFenTests
    {
        /// <summary>
        /// Passed to every repository constructor as the provider name.
        /// </summary>
        private const String ProviderName = "Microsoft.Data.Sqlite";

        /// <summary>A fresh SQLite file made from the schema, holding pDecisions.</summary>
        private static String NewDatabase(params cysalinDecide[] pDecisions)
        {
            // Path.GetTempFileName creates a new empty file, so each call gets its own database
            // and tests never see one another's rows.
            String tmpConnectionString = "Data Source=" + Path.GetTempFileName();
            using (SqliteConnection tmpConnection = new SqliteConnection(tmpConnectionString))
            {
                tmpConnection.Open();
                new SqliteCommand(File.ReadAllText(AppContext.BaseDirectory + "cysalinDecide.sql"), tmpConnection).ExecuteNonQuery();
            }
            using (cysalinDecideRepository tmpRepository = new cysalinDecideRepository(tmpConnectionString, ProviderName))
                foreach (cysalinDecide tmpDecision in pDecisions)
                    Assert.Equal(1, tmpRepository.Insert(tmpDecision));
            return tmpConnectionString;
        }

        /// <summary>A decision with every property set.</summary>
        private static cysalinDecide Decision(int pYear, int pApplyNo, int pDecideNo)
        {
            // All dates derive from pYear with a fixed time to whole seconds, so two calls with
            // the same keys build equal objects.
            DateTime tmpDate = new DateTime(pYear, 3, 4, 5, 6, 7);
            return new cysalinDecide
            {
                cysalinYear = pYear, cysalinApplyNo = pApplyNo, cysalinDecideNo = pDecideNo, cysalinDecideDate = tmpDate,
                cysalinMarkUnitNo = "M", cysalinMarkUserNo = "MU", cysalinWorkUnitNo = "W", cysalinWorkUserNo = "WU",
                cysalinMoney = 1000 * pDecideNo, cysalinMemo = "核定備註", cysalinSubMemo = "附言",
                cysalinCreateDTime = tmpDate.AddDays(1), cysalinCreateUser = "C", cysalinModifyDTime = tmpDate.AddDays(2),
                cysalinModifyUser = "U", cysalinPassFlag = "2", cysalinPassDTime = tmpDate.AddDays(3), cysalinPassUser = "P", cysalinDecideFlag = "Y"
            };
        }

        /// <summary>
        /// pActual may be another type, such as the DTO, because properties are matched by name; if
        /// pActual lacks one, GetProperty returns null and GetValue throws.
        /// </summary>
        private static void AssertAllKept(object pExpected, object pActual)
        {
            foreach (var tmpProperty in pExpected.GetType().GetProperties())
                Assert.Equal(tmpProperty.GetValue(pExpected), pActual.GetType().GetProperty(tmpProperty.Name).GetValue(pActual));
        }

        private static String Keys(String pConnectionString, object pKeys)
        {
            using (cysalinDecideRepository tmpRepository = new cysalinDecideRepository(pConnectionString, ProviderName))
                return String.Join(" ", tmpRepository.Select(pKeys).Select(d => d.cysalinYear + "/" + d.cysalinApplyNo + "/" + d.cysalinDecideNo));
        }

        [Fact]
        public void getMaxDecideNo_IsTheApplicationsHighestDecisionPlusOne()
        {
            // Rows of another application (2026/2/9) and another year (2025/1/9) do not count, so
            // with no 2026/1 decision the answer is 1. Adding decisions 1 and 7 raises it to 7 + 1
            // = 8.
            DataBaseExt.ConnectionString = NewDatabase(Decision(2026, 2, 9), Decision(2025, 1, 9));
            Assert.Equal(1, new prireFenBase01().getMaxDecideNo(2026, 1));
            DataBaseExt.ConnectionString = NewDatabase(Decision(2026, 1, 1), Decision(2026, 1, 7), Decision(2026, 2, 9), Decision(2025, 1, 9));
            Assert.Equal(8, new prireFenBase01().getMaxDecideNo(2026, 1));
        }

        [Fact]
        public void getSystemNo_IsTheYearsHighestApplicationPlusOne()
        {
            // The 2027 row does not count for 2026, which gives 1. With applications 3 and 5 in
            // 2026, the next number is 5 + 1 = 6.
            Assert.Equal(1, new prireFenBase01().getSystemNo(2026, NewDatabase(Decision(2027, 9, 1))));
            Assert.Equal(6, new prireFenBase01().getSystemNo(2026, NewDatabase(Decision(2026, 3, 1), Decision(2026, 5, 2), Decision(2027, 9, 1))));
        }

        [Fact]
        public void Repository_SelectsOnAnyKeysAndOnFragments()
        {
            String tmpConnectionString = NewDatabase(Decision(2027, 1, 1), Decision(2026, 1, 2), Decision(2026, 2, 1), Decision(2026, 1, 1));
            // Keys may be any subset of the three key columns; only 2026/2/1 has application 2.
            Assert.Equal("2026/2/1", Keys(tmpConnectionString, new { cysalinApplyNo = 2 }));
            // Rows come back ordered by application, then year, then decision number, not in
            // insertion order.
            Assert.Equal("2026/1/1 2026/1/2 2027/1/1 2026/2/1", Keys(tmpConnectionString, null));
            using (cysalinDecideRepository tmpRepository = new cysalinDecideRepository(tmpConnectionString, ProviderName))
            {
                AssertAllKept(Decision(2026, 1, 2), tmpRepository.Select(new { cysalinYear = 2026, cysalinApplyNo = 1, cysalinDecideNo = 2 }).Single());
                // The select list is cut to two columns, the WHERE fragment is added, and the rows
                // are reordered by year descending. @cysalinDecideNo in the fragment is bound from
                // the anonymous object.
                var tmpFound = tmpRepository.SelectAny("A.cysalinYear, A.cysalinMoney", "A.cysalinDecideNo = @cysalinDecideNo", "A.cysalinYear DESC", new { cysalinDecideNo = 1 });
                // Columns outside the select list keep their defaults: cysalinApplyNo is 0 and
                // cysalinMemo is null, which prints as nothing. Money is 1000 because each matched
                // row has decision number 1.
                Assert.Equal("2027/0/1000/ 2026/0/1000/ 2026/0/1000/", String.Join(" ", tmpFound.Select(d => d.cysalinYear + "/" + d.cysalinApplyNo + "/" + d.cysalinMoney + "/" + d.cysalinMemo)));
            }
        }

        [Fact]
        public void Repository_UpdateAndDeleteTouchOnlyTheKeyedRow()
        {
            String tmpConnectionString = NewDatabase(Decision(2026, 1, 1), Decision(2026, 1, 2));
            cysalinDecide tmpChanged = Decision(2026, 1, 2);
            tmpChanged.cysalinMoney = 5;
            // A null memo checks that Update writes a null and that Select reads it back as null.
            tmpChanged.cysalinMemo = null;
            using (cysalinDecideRepository tmpRepository = new cysalinDecideRepository(tmpConnectionString, ProviderName))
            {
                // The row is found by the keys inside tmpChanged (2026/1/2); the next two asserts
                // confirm that only that row changed.
                Assert.Equal(1, tmpRepository.Update(tmpChanged));
                AssertAllKept(tmpChanged, tmpRepository.Select(new { cysalinDecideNo = 2 }).Single());
                AssertAllKept(Decision(2026, 1, 1), tmpRepository.Select(new { cysalinDecideNo = 1 }).Single());
                Assert.Equal(1, tmpRepository.Delete(new { cysalinYear = 2026, cysalinApplyNo = 1, cysalinDecideNo = 1 }));
            }
            Assert.Equal("2026/1/2", Keys(tmpConnectionString, null));
        }

        [Fact]
        public void tsbDecideService_DeletesOnlyTheDecisionMatchingAllThreeKeys()
        {
            String tmpConnectionString = NewDatabase(Decision(2026, 1, 1), Decision(2026, 1, 2), Decision(2026, 2, 2), Decision(2025, 1, 2));
            tsbDecideService tmpService = new tsbDecideService(tmpConnectionString, ProviderName);
            Assert.Equal(1, tmpService.DeleteDataByKeys(1, 2026, 2));
            // Application 3 has no decision 2 in 2026, so nothing is deleted and 0 is returned.
            Assert.Equal(0, tmpService.DeleteDataByKeys(3, 2026, 2));
            // Rows that differ from 2026/1/2 in only one key survive, listed in application, year,
            // decision order.
            Assert.Equal("2025/1/2 2026/1/1 2026/2/2", Keys(tmpConnectionString, null));
        }

        [Fact]
        public void cysalinDecideProfile_MapsToTheDTOAndBackKeepingEveryValue()
        {
            IMapper tmpMapper = new MapperConfiguration(cfg => cfg.AddProfile<cysalinDecideProfile>()).CreateMapper();
            cysalinDecideDTO tmpDTO = tmpMapper.Map<cysalinDecideDTO>(Decision(2026, 1, 2));
            AssertAllKept(Decision(2026, 1, 2), tmpDTO);
            // Mapping the DTO back must also restore every property, which shows the profile works
            // in both directions.
            AssertAllKept(Decision(2026, 1, 2), tmpMapper.Map<cysalinDecide>(tmpDTO));
        }
    }
}
