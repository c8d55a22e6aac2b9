namespace Vector.DiffModel201 {
}
