/*
 * Declares a service contract that deletes data located by three integer keys.
 */
using prireFen.Domain.DTOs;
using prireFen.Domain;

namespace prireFen.Interface.Service
{
    public  interface ItsbDecideService
    {
        int DeleteDataByKeys(int ptsbApplyNo, int ptsbYear, int ptsbDecideNo);

    }
}
