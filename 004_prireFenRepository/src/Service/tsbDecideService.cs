/*
 * Deletes one decision row through cysalinDecideRepository, chosen by its apply number, year and
 * decision number, and returns the number of rows the repository reports deleted.
 */
using System;

using prireFen.Interface.Service;

namespace prireFen.Repository.Service
{
    /// <summary>
    /// ItsbDecideService on cysalinDecideRepository; each call opens its own repository.
    /// </summary>
    public class tsbDecideService : ItsbDecideService
    {
        private readonly String ConnectionString;
        private readonly String ProviderName;

        public tsbDecideService(String pConnectionString, String pProviderName)
        {
            ConnectionString = pConnectionString;
            ProviderName = pProviderName;
        }

        /// <summary>
        /// Arguments come apply number first, then year, unlike the year-first order of
        /// getMaxDecideNo. For example, DeleteDataByKeys(1, 2026, 2) removes 2026/1/2 and returns
        /// 1, while keys that match nothing return 0.
        /// </summary>
        public int DeleteDataByKeys(int ptsbApplyNo, int ptsbYear, int ptsbDecideNo)
        {
            using (cysalinDecideRepository tmpRepository = new cysalinDecideRepository(ConnectionString, ProviderName))
            {
                return tmpRepository.Delete(new { cysalinApplyNo = ptsbApplyNo, cysalinYear = ptsbYear, cysalinDecideNo = ptsbDecideNo });
            }
        }
    }
}
