namespace BravoRo
{
    /// <summary>
    /// The state the reservation form shows: a new booking, an existing one, or a cancelled one.
    /// </summary>
    public enum E_ReservationStatus
    {
        NewReservation,
        EditReservation,
        CanceledReservation
    }
}
